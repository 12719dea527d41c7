using UnityEngine;
using System;

/// <summary>
/// A touch target in the side-order picker: the thumbnails and the close button. A touch raises
/// both events; the thumbnails listen to the one that carries their number.
/// </summary>
public class beefdialogbtn : MonoBehaviour {

	public event Action TouchDown_Click_Event;
	public event Action<int> TouchDown_Click_Event_with_int_params;
	public int itemNumber;

	void OnMouseDown () {
		if (TouchDown_Click_Event != null) {
			TouchDown_Click_Event ();
		}
		if (TouchDown_Click_Event_with_int_params != null) {
			TouchDown_Click_Event_with_int_params (itemNumber);
		}
	}
}
