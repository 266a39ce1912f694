/*
 * Health on a UI slider drops 30 on each non-"safe" collision, with a score penalty; at zero the
 * game UI's damaged handler runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class Damage : MonoBehaviour 
{
	bool gameoverchk;
	public	Slider sli;
	public bool healthchk;

	void Start () 
	{
		healthchk = false;
		gameoverchk = false;
	}

	void Update()
	{
		// Runs every frame, so DiaDamaged repeats each frame while the slider stays at zero.
		if(sli.value == 0)
		{
			GameObject.FindGameObjectWithTag("GameUI").GetComponent<InGameUI>().DiaDamaged();		
		}
	}

	void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag != "safe")
		{
			GameObject.FindGameObjectWithTag("GameUI").GetComponent<InGameUI>().ScoreMinus();
		sli.value -= 30;
		Debug.Log("hello");
		}
	}
	void OnCollisionStay(Collision other)
	{
		sli.value = sli.value;	
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Damaged")
		{
			// Zeroing health triggers the check in Update.
			sli.value = 0f;
		}
	}
}
