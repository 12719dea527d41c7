/*
 * Builds and tears down the side-item picker dialog for the final scene. Update polls GameManager
 * for the request that clipTap raises and calls loadDialog. loadDialog creates a background, a
 * close button and a grid of thumbnail buttons as children of this object. A tapped thumbnail
 * passes its number to beefFinalrScript.addSelectedItem. Either a thumbnail or the close button
 * destroys all children and shows the hidden sharing button again.
 */
using UnityEngine;
using System.Collections;

public class beefdialog : MonoBehaviour {

	public tk2dSpriteCollectionData collection;
	tk2dSprite bgSprite,crossSprite;
	string gameObjName;
	GameObject dialogBgGO,dialogCrossGO,sparkles;
	public int sortOrder;
	float startX,startY,horPad,verPad,xIncrement;
	int rows,cols;
	ArrayList ItemList;
	int numberofElements;
	bool itemsFinished;

	GameObject mParentGm;
	
	beefFinalrScript mainScript;
	
	GameObject buttonClickSoundObject;
	
	GameObject Btns,BtnMuffler,Btnbracelet,Btnhat,Btnotherstuff,Btnglasses;
	GameObject BtnNext;
	GameObject Btnsparkles,Btnclick;

	// Use this for initialization
	void  Start (){
		
		GameManager.Instance.BtnHome = GameObject.Find ("sharing");
		
		// clickOnItem relies on a beefFinalrScript existing in the scene when this runs.
		mainScript = FindObjectOfType<beefFinalrScript> ();
		
	}
	
	void clickOnItem(int num){
		Debug.Log ("inside the item");
		
		if (GameManager.Instance.s_DialogObjectName.Equals("pins")) {
			
			mainScript.addSelectedItem(num);
			
			destroyChilds();
			
		}
	}
	
	private void crossButtonClicked(){
		
		destroyChilds();
		EnableButtons();
		
	}
	
	/// <summary>
	/// The flag is cleared before loadDialog, so each request builds one dialog. loadDialog then
	/// sees the flag as false and reaches the "pins" layout.
	/// </summary>
	void Update(){
		if(GameManager.Instance.b_IsDialogClicked){
			GameManager.Instance.b_IsDialogClicked = false;
			loadDialog();
		}
	}
	
	public void loadDialog(){
		
		dialogBgGO = new GameObject ("bgDialog");
		dialogCrossGO = new GameObject ("crossDialog");
		
		dialogBgGO.transform.parent = gameObject.transform;
		dialogCrossGO.transform.parent = gameObject.transform;
		
		bgSprite = dialogBgGO.AddComponent<tk2dSprite>();
		crossSprite = dialogCrossGO.AddComponent<tk2dSprite>();
		bgSprite.Collection = collection;
		crossSprite.Collection = collection;
		crossSprite.spriteId = 25;
		
		bgSprite.SetSprite(bgSprite.Collection.GetSpriteIdByName("dlg_box"));
		crossSprite.SetSprite(crossSprite.Collection.GetSpriteIdByName("img"));
		
		beefdialogbtn scriptButton = dialogCrossGO.AddComponent<beefdialogbtn>();
		
		scriptButton.TouchDown_Click_Event += crossButtonClicked;
		
		// The background sorts two below the thumbnails and the close button one below, so the
		// thumbnails draw on top of both.
		bgSprite.SortingOrder = sortOrder - 2;
		crossSprite.SortingOrder = sortOrder - 1;
		
		dialogBgGO.transform.position = new Vector3 (0,0);
		dialogCrossGO.transform.position = new Vector3 (-2.910232f, 1.645308f);
		
		if(GameManager.Instance.b_IsDialogClicked){
			
			
		}
		
		else if( GameManager.Instance.s_DialogObjectName.Equals("pins")) {
			// Sets up a grid of 3 rows by 5 columns. It starts at the top-left position (-2.02,
			// 1.13), with 0.55 between columns and 0.2 between rows.
			gameObjName = "sideorder_thmbs_ (";
			
			startX = -2.02f;
			startY = 1.13f;
			
			horPad = 0.55f;
			verPad = 0.2f;
			rows = 3;
			cols = 5;
		}
		
		
		ItemList = new ArrayList ();
		
		// Creates one thumbnail per cell, 3 x 5 = 15, named from "sideorder_thmbs_ (1)" to
		// "sideorder_thmbs_ (15)". The same number is handed to clickOnItem.
		for(int i=1;i<=rows*cols;i++){
			
			
			GameObject childGo = new GameObject(gameObjName+i+")");
			childGo.transform.parent = gameObject.transform;
			
			tk2dSprite sprite = childGo.AddComponent<tk2dSprite>();
			
			scriptButton = childGo.AddComponent<beefdialogbtn>();		
			scriptButton.itemNumber = i;
			scriptButton.TouchDown_Click_Event_with_int_params +=clickOnItem;
			
			sprite.Collection = collection;
			sprite.spriteId = i;
			sprite.SetSprite(sprite.Collection.GetSpriteIdByName(gameObjName+i+")"));
			sprite.SortingOrder = sortOrder;
			ItemList.Add(sprite);
			numberofElements++;
		}
		// The step sizes come from the first thumbnail's bounds, so all thumbnails are assumed to
		// be the same size. With width w and height h, index 6 (row 1, column 1) lands at x -2.02
		// + w + 0.55 and y 1.13 - (h + 0.2).
		float stepoverX = ((tk2dSprite)ItemList[0]).GetBounds().size.x;
		float stepoverY = ((tk2dSprite)ItemList[0]).GetBounds().size.y;
		for(int i=0;i<rows;i++) {
			xIncrement = startX;
			for(int j=0; j<cols; j++) {
				if (i*cols+j<numberofElements) {
					((tk2dSprite)ItemList[i*cols+j]).transform.position = new Vector3(xIncrement,startY);
					xIncrement += stepoverX+horPad;
				}
				else {
					itemsFinished = true;
					break;
				}
			}
			if (itemsFinished) {
				break;
			}
			// startY is a field, and the "pins" branch resets it to 1.13 each time the dialog is
			// built.
			startY -= stepoverY + verPad;
		}
		gameObject.transform.Translate(new Vector3(0,0,0));
	}

	/// <summary>
	/// childCount is read once before the loop. Destroy takes effect at the end of the frame, so
	/// GetChild(i) still finds every child while the loop runs. The background, the close button
	/// and the thumbnails are all removed.
	/// </summary>
	public void destroyChilds(){

		int childCount = gameObject.transform.childCount;
		
		if(childCount !=0 ) {
			for(int i = 0 ;i<childCount;i++){
				
				Destroy(transform.GetChild(i).gameObject);
				
				if (ItemList!=null) {
					ItemList.Clear();
				}
				
				
			}
		}
		
		
		//setting up colliders
		EnableButtons();
	}

	/// <summary>
	/// Shows the sharing button again after clipTap hid it, and plays the celebration particles and
	/// sound.
	/// </summary>
	private void EnableButtons (){
		
		GameManager.Instance.BtnHome.SetActive(true);
		
		playParticle();
	}

	/// <summary>
	/// Destroys each entry of GameManager.vegetableList when that list is not null.
	/// </summary>
	private void DestroyMainObject(){
		if(GameManager.Instance.vegetableList!=null){ 
			for(int i= 0;i<GameManager.Instance.vegetableList.Count;i++){
				Destroy(GameManager.Instance.vegetableList[i]);
			}
			
			
		}
	}
	
	void playParticle() {
		
		GameObject.Find ("sound_great").GetComponent<AudioSource> ().Play ();
		
		GameObject.Find ("veg1").GetComponent<ParticleSystem>();
		GameObject.Find ("veg1").GetComponent<Renderer> ().sortingOrder = 20;
		GameObject.Find ("veg1").GetComponent<ParticleSystem> ().Play ();
		
		
		GameObject.Find ("veg2").GetComponent<ParticleSystem>();
		GameObject.Find ("veg2").GetComponent<Renderer> ().sortingOrder = 20;
		GameObject.Find ("veg2").GetComponent<ParticleSystem> ().Play ();
		
		
		GameObject.Find ("veg3").GetComponent<ParticleSystem>();
		GameObject.Find ("veg3").GetComponent<Renderer> ().sortingOrder = 20;
		GameObject.Find ("veg3").GetComponent<ParticleSystem> ().Play ();
	}
}
