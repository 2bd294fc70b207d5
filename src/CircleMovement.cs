/*
 * Faces targetPoint every frame and slides along its local right axis, so it orbits the target at
 * speedMod units per second.
 */
using UnityEngine;

public class CircleMovement : MonoBehaviour {

    #region Public variables
    public Transform targetPoint;

    public float speedMod = 1f;
    #endregion
    #region Private variables
    Vector3 point;

    #endregion
    // Use this for initialization
    void Start ()
    {
        transform.LookAt(point);
	}

	void Update ()
    {
        transform.LookAt(targetPoint);
        transform.Translate(Vector3.right * speedMod * Time.deltaTime);
	}
}
