using UnityEngine;

public class GameController : MonoBehaviour {

	public GameObject  policeCar;
	public GameObject position;
	// Use this for initialization
	void Start () {

		// First spawn after 1 s, then every 10 s until LevelOver cancels it.
		InvokeRepeating("PoliceCarClone",1f,10f);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void PoliceCarClone()
	{
			if(!Constants.LevelOver)
			{
				Instantiate(policeCar, position.transform.position, position.transform.rotation);
			}
			else
			{
				CancelInvoke();
			}
	}
}
