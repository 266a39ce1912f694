using UnityEngine;

public class InGameUI : MonoBehaviour {
	public int score;
	public GameObject damagedDialog;

	public void ScoreMinus () {
		score--;
	}

	// Damage calls this every frame while the bar is empty; showing it again changes nothing.
	public void DiaDamaged () {
		damagedDialog.SetActive(true);
	}
}
