using UnityEngine;

public class Camera : MonoBehaviour {
	Vector3 MouseNewPosition;
	Vector3 MouseOldPosition;
	bool Record;

	
	// Use this for initialization
	void Start () {
		Record = false;
	}
	
	// Update is called once per frame
	void Update () {
		// The camera sits 10 units behind the object named "Boss" on z so that object stays
		// centred; it fails if no object has that name.
		transform.position = GameObject.Find("Boss").transform.position - new Vector3(0,0,10);

		if(Input.GetKey(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
}
