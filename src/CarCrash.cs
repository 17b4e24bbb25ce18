/*
 * Fails the level via the assigned GameCompleteScript whenever this object collides with a
 * "car"-tagged object.
 */
using UnityEngine;

public class CarCrash : MonoBehaviour {
    public GameCompleteScript gamecomp;

	void Start () {
	
	}
	
	void Update () {
	
	}

    void OnCollisionEnter(Collision coll)
    {
        Debug.Log("enter in : " + coll.gameObject.tag);

        // The tag comparison is exact and case-sensitive.
        if (coll.gameObject.tag == "car")
        {
            gamecomp.LevelFail();
        }
    }
}
