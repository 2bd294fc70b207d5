/*
 * Shows Indicator while an object tagged Missile touches this collider and hides it again when
 * that contact ends.
 */
using UnityEngine;

public class Indicators : MonoBehaviour {

    public GameObject Indicator;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnCollisionEnter(Collision col)
    {
        // The message is logged for every collision, whatever the tag.
        Debug.Log(" Wrong ways lead to pain boy");

        if (col.gameObject.tag == "Missile")
        {
            Indicator.SetActive(true);
        }
    }

    void OnCollisionExit(Collision col)
    {
        Debug.Log(" Wrong ways lead to pain boy");

        if (col.gameObject.tag == "Missile")
        {
            Indicator.SetActive(false);
        }
    }
}
