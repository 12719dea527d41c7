/*
 * Shows the recipe card for the selected character and sends its buttons to other scenes. Start
 * picks the sprite named "recipe_" plus GameManager.i_SelectedCharacter, so character 3 shows
 * "recipe_3", pulses the next button and requests ad placement 2.
 */
using UnityEngine;

public class RecipeScript : MonoBehaviour
{
		private GameObject recipeObject;
		private tk2dSprite _SRecipe;

		// Use this for initialization
		private void Start ()
		{
				recipeObject = GameObject.Find ("recipe");
				_SRecipe = recipeObject.GetComponent<tk2dSprite> ();
				_SRecipe.SetSprite (_SRecipe.Collection.GetSpriteIdByName ("recipe_" + GameManager.Instance.i_SelectedCharacter));
				Utils.ZoomInOutModifier (GameObject.Find ("nxtbtn"), 0.5f, 1.1f, 1.1f, 1.1f);		
				ConsoliAds.Instance.ShowAd (2);
		}

		// Update is called once per frame
		private void Update ()
		{
				if (Application.platform == RuntimePlatform.Android) {
						if (Input.GetKey (KeyCode.Escape)) {
								Application.LoadLevel (2);
						}
				}
		}

		private void home ()
		{
				Application.LoadLevel (2);
		}

		private void next ()
		{	
				// Characters 1 to 4 go to build indices 11, 14, 5 and 8. Any other value leaves
				// this scene loaded.
				if (GameManager.Instance.i_SelectedCharacter == 1) {
						Application.LoadLevel (11);
				} else if (GameManager.Instance.i_SelectedCharacter == 2) {
						Application.LoadLevel (14);
				} else if (GameManager.Instance.i_SelectedCharacter == 3) {
						Application.LoadLevel (5);
				} else if (GameManager.Instance.i_SelectedCharacter == 4) {
						Application.LoadLevel (8);
				}
		}
}
