/*
 * Rotates the camera's yaw and roll from touch drags, starting from the angles it has at Start.
 */
using UnityEngine;

public class Swiper1 : MonoBehaviour {
	float rotz, roty;
	Vector3 originRot;
	public float rotSpeed=0.5f;
	public float dir=-1;
	public GameObject cam;
	/// <summary>
	/// All touches share this one start point, so each new touch's Began replaces it.
	/// </summary>
	private Touch initTouch = new Touch();
	// Use this for initialization
	void Start () {
		originRot = cam.transform.eulerAngles;
		rotz = originRot.z;
		roty = originRot.y;

	}
	
	void Update () {
		foreach (Touch touch in Input.touches) {
			
			if (touch.phase == TouchPhase.Began) {
				initTouch = touch;
			}
			else
				if (touch.phase == TouchPhase.Moved) {
				float deltaX = initTouch.position.x - touch.position.x;
				
				float deltaY = initTouch.position.y - touch.position.y;
					rotz -= deltaY*Time.deltaTime*rotSpeed*dir;
					roty += deltaX*Time.deltaTime*rotSpeed*dir;
					// Roll stays within -20 to 20 degrees, while yaw has no limit.
					rotz = Mathf.Clamp(rotz,-20,20);
					cam.transform.eulerAngles= new Vector3(0,roty,rotz);
				}
				else if (touch.phase == TouchPhase.Ended)
					initTouch = new Touch();
		}
	}
}
