/*
 * Awards 10 points for each star that touches this object's trigger, hides that star, and updates
 * and animates the score label.
 */
using UnityEngine;
using UnityEngine.UI;

public class CollectingStars : MonoBehaviour {

	public GameObject score;
	public GameCompleteScript gamecomp;
	public GameObject scoretext;

	int point=0;
	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter (Collider coll) {

		Debug.Log("gameobject tag : "+coll.gameObject.tag);
		if(coll.gameObject.tag =="star"){
			
			// Inactive stars are no longer found by FindGameObjectWithTag, so GameCompleteScript
			// sees the level as cleared once no star is left.
			coll.gameObject.SetActive(false);
			point+=10;
			scoretext.GetComponent<Animation>().Play();
			score.transform.GetComponent<Text>().text=point.ToString();
		}
	}
}
