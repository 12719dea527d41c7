using UnityEngine;

/// <summary>
/// Added to "bg" by the eat button. Each touch on the dish takes a bite where the finger is.
/// </summary>
public class EatScriptBeef : MonoBehaviour {

	void OnMouseDown () {
		Vector3 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		beefFinalrScript mainScript = new beefFinalrScript ();
		mainScript.AddMask (point.x, point.y);
	}
}
