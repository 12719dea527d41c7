/*
 * Builds a picker grid of thumbnail sprites as children of its own object and reports the chosen
 * item back to fishFinalrScript. Update polls GameManager.b_IsDialogClicked, clears it, and calls
 * loadDialog. loadDialog creates a background, a close button and, for "pins", a 3×5 grid of
 * beefdialogbtn items numbered 1 to 15. Picking an item calls addSelectedItem and then
 * destroyChilds. destroyChilds removes the dialog's children, shows the share button that clipTap
 * hid, and plays the particle burst.
 */
using UnityEngine;
using System.Collections;

public class fishdialog : MonoBehaviour {	
public tk2dSpriteCollectionData collection;
private tk2dSprite bgSprite;
private tk2dSprite crossSprite;
private string gameObjName;
private GameObject dialogBgGO;
private GameObject dialogCrossGO;
private GameObject sparkles;
public int sortOrder;
 
//for indirect variables
private float startX;
private float startY;
private float horPad;
private float verPad;
private  int rows;
private int cols;
private ArrayList ItemList;
private int numberofElements;
private bool itemsFinished;
private float xIncrement;
private GameObject mParentGm;
private GameObject buttonClickSoundObject; 
private GameObject Btns;
private GameObject BtnMuffler;
private GameObject Btnbracelet;
private GameObject Btnhat;
private GameObject Btnotherstuff;
private GameObject Btnglasses;
private GameObject BtnNext;
private GameObject Btnsparkles;
private GameObject Btnclick;
private fishFinalrScript mainScript;

	// Use this for initialization
	void Start () {
		GameManager.Instance.BtnHome = GameObject.Find ("sharing");	
		// Looked up once here. clickOnItem relies on a fishFinalrScript being present in the
		// scene.
		this.mainScript = FindObjectOfType<fishFinalrScript> ();
	}
	private void clickOnItem(int num)
	{
		Debug.Log ("inside the item");
		if (GameManager.Instance.s_DialogObjectName.Equals ("pins")){
			this.mainScript.addSelectedItem (num);
			destroyChilds ();
		}
	}
	private void crossButtonClicked()
	{
		destroyChilds ();
		EnableButtons ();
		
	}


	
	// Update is called once per frame
	void Update () {
		// The flag is cleared before loadDialog runs, so one request builds one dialog. This also
		// means loadDialog sees it false and takes the "pins" branch.
		if (GameManager.Instance.b_IsDialogClicked)
		{
			GameManager.Instance.b_IsDialogClicked = false;
			loadDialog();
		}
	}
	
	public void loadDialog ()
	{		
		//background sprite load 
		dialogBgGO = new GameObject("bgDialog");
		dialogCrossGO = new GameObject("crossDialog");
		
		dialogBgGO.transform.parent = this.gameObject.transform;
		dialogCrossGO.transform.parent = this.gameObject.transform;
		
		bgSprite = dialogBgGO.AddComponent<tk2dSprite>();
		crossSprite = dialogCrossGO.AddComponent<tk2dSprite>();
		
		bgSprite.Collection = collection;
		crossSprite.Collection = collection;
		
		crossSprite.spriteId = 25;
		
		bgSprite.SetSprite(bgSprite.Collection.GetSpriteIdByName("dlg_box"));
		crossSprite.SetSprite(crossSprite.Collection.GetSpriteIdByName("img"));
		
		beefdialogbtn crossButton = dialogCrossGO.AddComponent<beefdialogbtn>();
	 	crossButton.TouchDown_Click_Event += crossButtonClicked;
		// The background sits at sortOrder minus 2, the close button at minus 1, and the items at
		// sortOrder, so the thumbnails draw on top.
		bgSprite.SortingOrder = sortOrder - 2;
		crossSprite.SortingOrder = sortOrder - 1;
		bgSprite.transform.position = new Vector3(0f, 0f);
		crossSprite.transform.position = new Vector3(-2.910232f,1.645308f); //close button positioning
		if(GameManager.Instance.b_IsDialogClicked)
		{
			
		}
		else if (GameManager.Instance.s_DialogObjectName.Equals ("pins")) {
						// startY is reset here on every call. Without this, the grid would keep
						// shifting down from where the previous layout loop left it.
						gameObjName = "sideorder_thmbs_ (";
						startX = -2.02f;
						startY = 1.13f;
						horPad = 0.55f;
						verPad = 0.2f;
						rows = 3;
						cols = 5;
						
				} 
		ItemList = new ArrayList();
		// Item i gets the same string as its object name and its sprite name. For example, i = 4
		// gives "sideorder_thmbs_ (4)". Its itemNumber 4 reaches addSelectedItem, which then shows
		// "4_03".
		for (int i=1; i<=rows*cols; i++)
		{
			GameObject itemSpriteGO = new GameObject(gameObjName + i + ")");
			itemSpriteGO.transform.parent = this.gameObject.transform;		
			tk2dSprite item = itemSpriteGO.AddComponent<tk2dSprite>();
						beefdialogbtn itemButton = itemSpriteGO.AddComponent<beefdialogbtn>();
			
			itemButton.itemNumber = i;
			itemButton.TouchDown_Click_Event_with_int_params +=clickOnItem;
			item.Collection = collection;
			item.spriteId = i;
			item.SetSprite(item.Collection.GetSpriteIdByName(gameObjName + i + ")"));
			item.SortingOrder = sortOrder;
			
			ItemList.Add (item);
			numberofElements++;
		}
		
		
		//-------------------------------------------order the items in a list---------------
		float itemSpriteWidth    = ((tk2dSprite)ItemList[0]).GetBounds().size.x;
		float itemSpriteHeight   = ((tk2dSprite)ItemList[0]).GetBounds().size.y;
		
		// Cell index is row times cols plus column. x restarts at startX for each row and grows by
		// width plus horPad. y drops by height plus verPad after each row. With width w, item 2
		// sits at x = -2.02 + w + 0.55.
		for (int itemRows = 0; itemRows<rows; itemRows++)
		{
			xIncrement = startX;
			for (int itemCols = 0; itemCols<cols; itemCols++)
			{
				if (itemRows*cols + itemCols < numberofElements)
				{					
					((tk2dSprite)ItemList[itemRows*cols + itemCols]).transform.position = new Vector3(xIncrement,startY);
					xIncrement = xIncrement + itemSpriteWidth + horPad;
				}
				else
				{
					itemsFinished = true;
					break;
				}
			}
			
			if (itemsFinished)
			{
				break;
			}
			
			startY = startY - (itemSpriteHeight + verPad);
		}			
		this.gameObject.transform.Translate(new Vector3(0f,0f,0));
	}
	/// <summary>
	/// Unity's Destroy takes effect at the end of the frame. So childCount and GetChild(i) stay
	/// valid through the loop, and every child is removed.
	/// </summary>
	public void destroyChilds(){
		int totalChilds = gameObject.transform.childCount;
	
		if (totalChilds != 0) {
				for (int i=0; i<totalChilds; i++) {
						Destroy (gameObject.transform.GetChild (i).gameObject);
						if (ItemList != null) {
								ItemList.Clear ();
						}
				}
		}
		EnableButtons ();
	}
	private void EnableButtons()
	{
		GameManager.Instance.BtnHome.SetActive (true);

		playParticle ();
	}

	private void DestroyMainObject()
	{
		if (GameManager.Instance.vegetableList!=null)
		{
			for (int i=0;i<GameManager.Instance.vegetableList.Count;i++)
			{	
				Destroy(GameManager.Instance.vegetableList[i]);
			}
		}
	}
	void playParticle ()
	{
		GameObject.Find ("sound_great").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("veg1").GetComponent<ParticleSystem> ();
		GameObject.Find ("veg1").GetComponent<Renderer> ().sortingOrder = 20;
		GameObject.Find ("veg1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("veg2").GetComponent<ParticleSystem> ();
		GameObject.Find ("veg2").GetComponent<Renderer> ().sortingOrder = 20;
		GameObject.Find ("veg2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("veg3").GetComponent<ParticleSystem> ();
		GameObject.Find ("veg3").GetComponent<Renderer> ().sortingOrder = 20;
		GameObject.Find ("veg3").GetComponent<ParticleSystem> ().Play ();
		
		
	}
}
