/*
 * When an object tagged Missile hits this one, spawns an explosion at the first contact point,
 * detaches the missile camera and starts a countdown. Update runs that countdown and, after
 * explodeTime seconds, shows the failure panel, hides the missile and pauses the game.
 */
using UnityEngine;

public class Bombarment : MonoBehaviour {

    #region Public variables
    public GameObject explosion;
    public GameObject Missile;
    public GameObject MissileCamera;
    public bool explodeNow = false;

    public GameObject missionFailedPanel;

    #endregion
    #region Private variables
    public float explodeTime = 2f;

    #endregion
    // Use this for initialization
    void Start ()
    {
        missionFailedPanel.SetActive(false);
        Time.timeScale = 1;
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (explodeNow == true)
        {
            explodeTime -= Time.deltaTime;

           // With the default of 2, the panel appears about two seconds of scaled time after the
           // hit. The timer is then reset to 2, not to any value set in the inspector.
           if(explodeTime <= 0)
            {
                missionFailedPanel.SetActive(true);
                Missile.SetActive(false);

                explodeTime = 2f;
                explodeNow = false;
                Time.timeScale = 0;
            }
        }
	}

    void OnCollisionEnter(Collision col)
    {
        Debug.Log(col.gameObject.tag);

        if (col.gameObject.tag == "Missile")
        {
            Vector3 contactPoint = col.contacts[0].point;
            Instantiate(explosion, contactPoint, Quaternion.identity);
            Debug.Log("Here it hits hard, real hard, got it!!!");

            // The camera is unparented only when this object has at least one child, and each pass
            // sets the same null parent.
            for (int i  = 0; i< transform.GetChildCount();i++)
            {
                MissileCamera.transform.parent = null;
            }

            explodeNow = true;
        }
    }
}
