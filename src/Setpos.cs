/*
 * Every frame, moves this object under whichever of two targets has an active root object, and
 * copies that target's world position and rotation.
 */
using UnityEngine;

public class Setpos : MonoBehaviour {

private bool chk;
	public GameObject target;
	public GameObject target1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
    if (target.transform.root.gameObject.activeSelf) {
	
        gameObject.transform.parent = target.transform;
		gameObject.transform.position = target.transform.position;
		gameObject.transform.rotation = target.transform.rotation;
		
	}  
	
	// This check runs after the first one, so when both roots are active the object ends each
	// frame on target1.
	if (target1.transform.root.gameObject.activeSelf) {
        gameObject.transform.parent = target1.transform;
		gameObject.transform.position = target1.transform.position;
		gameObject.transform.rotation = target1.transform.rotation;
		
	}
	
	
	
}
}
