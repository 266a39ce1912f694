using UnityEngine;

public class LookAtTarget : MonoBehaviour {
	private Transform target;
	// Use this for initialization

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Looks up the tagged spot every frame, so the object follows whichever spot currently
		// carries the tag; with none, it keeps its last facing.
		if(GameObject.FindGameObjectWithTag("Parking")!= null){
			target= GameObject.FindGameObjectWithTag("Parking").transform;
			gameObject.transform.LookAt(target);
		}

	}
}
