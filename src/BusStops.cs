using UnityEngine;

public class BusStops : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    private void OnTriggerEnter(Collider col)
    {
       if (col.gameObject.tag == "Player")
        {
            Debug.Log("Ride is At Stop");
            // Removed one second after the player enters, not immediately.
            Destroy(this.gameObject, 1f);
        }
    }
}
