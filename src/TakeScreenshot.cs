/*
 * Saves a numbered PNG screenshot whenever Return is pressed.
 */
using UnityEngine;
using UnityEngine.UI;

public class TakeScreenshot : MonoBehaviour {
	int screenshotCount = 0;
		
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Return)) {
			string fileName;
			// Skips names that already exist, so an earlier capture is not overwritten.
			do {
				screenshotCount++;
				fileName = "screenshot" + screenshotCount + ".png";
			} while (System.IO.File.Exists (fileName));
			
			Application.CaptureScreenshot (fileName, 6);
		}
	}
}
