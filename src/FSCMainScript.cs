using UnityEngine;

/// <summary>
/// Saves a picture of the screen into the app's data folder, named with the time it was taken.
/// </summary>
public class FSCMainScript : MonoBehaviour {

	public void CaptureButtonUp () {
		string fileName = "Screenshot_" + System.DateTime.Now.ToString ("yyyyMMdd_HHmmss_fff") + ".png";
		Application.CaptureScreenshot (System.IO.Path.Combine (Application.persistentDataPath, fileName));
	}
}
