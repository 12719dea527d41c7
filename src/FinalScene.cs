using UnityEngine;
using UnityEngine.UI;

public class FinalScene : MonoBehaviour {

	GameObject girlObject;//for replacing selected image in the background.. //so taken both objects as 
	GameObject bgObject;

	tk2dSprite _SGirl;
	tk2dSprite _SBg;

	void Start () {

		sparklePlay (); //to star the sparkle in the background.

		if (GameManager.Instance.ItemsList != null) {
			for ( int i = 0; i < GameManager.Instance.ItemsList.Count; i++ ) {
				// Removing Drag and the collider freezes the placed items so the final picture
				// can't be changed. Destroy takes effect at the end of the frame.
				Destroy (GameManager.Instance.ItemsList[i].GetComponent<Drag>());
				// Needs an object named "final" in this scene, or this throws on the first item.
				GameManager.Instance.ItemsList[i].transform.parent = GameObject.Find("final").transform;
				Destroy (GameManager.Instance.ItemsList[i].GetComponent<BoxCollider>());
			}
		}


		girlObject = GameObject.Find ("girl");
		bgObject = GameObject.Find ("bg");

		_SGirl = girlObject.GetComponent<tk2dSprite> ();//replacing the new sprite comparing the name like selected girl which you.....

		// The name must match the collection exactly, spaces and parentheses included, for example
		// "girl (3)".
		_SGirl.SetSprite(_SGirl.Collection.GetSpriteIdByName("girl ("+GameManager.Instance.i_SelectedCharacter+")"));//.... edited selecting.

		_SBg = bgObject.GetComponent<tk2dSprite> ();

		_SBg.SetSprite (_SBg.Collection.GetSpriteIdByName ("bg"+GameManager.Instance.i_SelectedCharacter));

	}


	void Update () {

	}

	private void sparklePlay() {

		GameObject.Find ("sparkles").GetComponent<ParticleSystem> (); //to get the sparkle particle system in the scene. which is in the final scene.

	// A high sorting order draws the sparkles over sprites with lower orders.
	GameObject.Find ("sparkles").GetComponent<Renderer> ().sortingOrder = 100; //order of the sparkle particle system.

		GameObject.Find ("sparkles").GetComponent<ParticleSystem>().Play();//to start the sparkle particle system.

	}

	//When you click on the home button..
	private void homeTap () {
		destroyChilds ();//destroy or clear all the childrens of ItemsList and that object.

		// Reset together with the list so the next round starts from zero items.
		GameManager.Instance.i_ItemCounter = 0;

		GameManager.Instance.ItemsList.Clear ();//Clear the ItemsList.

		if (GameManager.Instance.sound) {	//Button sound.

			GameObject.Find ("btnpress").GetComponent<AudioSource>().Play();
		}
		// Build index 2 must stay the selection scene.
		Application.LoadLevel(2);//goes to the selection scene.
	}


	/// <summary>
	///To Make sure All childrens are destroyed before going to the selection scene..
	/// </summary>

	public void destroyChilds () {
			//While going to the selection scene all the items in the selectedItemsList is destroyed
		if (GameManager.Instance.ItemsList != null) {
			// Walks backwards so RemoveAt never shifts an entry that hasn't been visited yet.
			for ( int i = GameManager.Instance.ItemsList.Count - 1; i >= 0; i-- ) {
				Destroy (GameManager.Instance.ItemsList[i]);
				GameManager.Instance.ItemsList.RemoveAt (i);
			}
		}
	}

	/// <summary>
	///Capture button tap functionality...
	/// </summary>

	public void CaptureTap () {

		if (GameManager.Instance.sound) {

			GameObject.Find ("btnpress").GetComponent<AudioSource>().Play();
		}
		
		FSCMainScript _CaptureButtonCL = new FSCMainScript ();
		_CaptureButtonCL.CaptureButtonUp ();

	}


	/// <summary>
	///Share using facebook button tap functionality.
	/// </summary>

	public void fbTap () {
		if (GameManager.Instance.sound) {
			GameObject.Find ("btnpress").GetComponent<AudioSource>().Play();
		}
		FSCMainScript _CaptureButtonCL = new FSCMainScript ();
		_CaptureButtonCL.CaptureButtonUp ();
	}


}
