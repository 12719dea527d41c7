/*
 * Builds and tears down the side-order picker on the finished-salad screen. Update polls a
 * GameManager flag set by saladFinalrScript.clipTap. Once the flag is set, loadDialog adds a
 * background, a close button and a grid of thumbnail buttons as children of this object. A
 * thumbnail touch passes its number to saladFinalrScript.addSelectedItem. Either a thumbnail or
 * the close button destroys the children and reshows the sharing button.
 */
using System.Collections;
using UnityEngine;

public class saladdialog : MonoBehaviour {

    /// <summary>
    /// Must be set before loadDialog runs, since every dialog sprite is resolved by name from it.
    /// </summary>
    public tk2dSpriteCollectionData collection;

    tk2dSprite bgSprite;
    tk2dSprite crossSprite;

    string gameObjName;

    GameObject dialogBgGO, dialogCrossGO, sparkles;
    /// <summary>
    /// Items draw at this order, the close button one below and the background two below.
    /// </summary>
    public int sortOrder;
    float startX, startY, horPad, verPad;
    int rows, cols;

    ArrayList ItemList;
    int numberofElements;
    bool itemsFinished;
    float xIncrement;
    GameObject mParentGm;
    saladFinalrScript mainScript;
    GameObject buttonClickSoundObject;
    GameObject Btns;
    GameObject BtnMuffler;
    GameObject Btnbracelet;
    GameObject Btnhat;
    GameObject Btnotherstuff;
    GameObject Btnglasses;
    GameObject BtnNext;
    GameObject Btnsparkles;
    GameObject Btnclick;
    void Start()
    {

        GameManager.Instance.BtnHome = GameObject.Find("sharing");
        mainScript = FindObjectOfType<saladFinalrScript>();

    }

    void clickOnItem(int num)
    {
        Debug.Log("inside the item");
        if (GameManager.Instance.s_DialogObjectName.Equals("pins"))
        {
            mainScript.addSelectedItem(num);
           
            destroyChilds();
        }

    }

    void crossButtonClicked()
    {
        destroyChilds();
        EnableButtons();

    }


    void Update()
    {

        // The flag is cleared before loadDialog, not after. loadDialog tests it again, and while
        // it is still true the pins layout values are skipped.
        if (GameManager.Instance.b_IsDialogClicked)
        {
            GameManager.Instance.b_IsDialogClicked = false;
            loadDialog();
        }

    }


    public void loadDialog()
    {
        dialogBgGO = new GameObject("bgDialog");
        dialogCrossGO = new GameObject("crossDialog");
        dialogBgGO.transform.parent = gameObject.transform;
        dialogCrossGO.transform.parent = gameObject.transform;

        bgSprite = dialogBgGO.AddComponent<tk2dSprite>();
        crossSprite = dialogCrossGO.AddComponent<tk2dSprite>();
        bgSprite.Collection = collection;
        crossSprite.Collection = collection;
        crossSprite.spriteId = 25;

        bgSprite.SetSprite(bgSprite.Collection.GetSpriteIdByName("dlg_box"));
        crossSprite.SetSprite(crossSprite.Collection.GetSpriteIdByName("img"));
        beefdialogbtn crossButton = dialogCrossGO.AddComponent<beefdialogbtn>();
        crossButton.TouchDown_Click_Event += crossButtonClicked;

        bgSprite.SortingOrder = sortOrder - 2;
        crossSprite.SortingOrder = sortOrder - 1;

        bgSprite.transform.position = new Vector3(0, 0);
        crossSprite.transform.position = new Vector3(-2.910232f, 1.645308f);
       

        if (GameManager.Instance.b_IsDialogClicked)
        {
        }
        else if (GameManager.Instance.s_DialogObjectName.Equals("pins"))
        {
            // Names run "sideorder_thmbs_ (1)" through "sideorder_thmbs_ (15)". Each must exist in
            // the collection.
            gameObjName = "sideorder_thmbs_ (";
            startX = -2.02f;
            startY = 1.13f;

            horPad = 0.55f;
            verPad = 0.2f;
            rows = 3;
            cols = 5;
        }

        // Item i keeps i as its button number, so clickOnItem receives 1 to 15 in reading order.
        ItemList = new ArrayList();
        string obj;
        for (int i = 1; i <= rows * cols; i++)
        {
            obj = gameObjName + i + ")";

            GameObject mGameObj = new GameObject(obj);
            mGameObj.transform.parent = gameObject.transform;


            tk2dSprite mEmptySprite = mGameObj.AddComponent<tk2dSprite>();
            beefdialogbtn beefDialogButton = mGameObj.AddComponent<beefdialogbtn>();
            beefDialogButton.itemNumber = i;
            beefDialogButton.TouchDown_Click_Event_with_int_params += clickOnItem;

            mEmptySprite.Collection = collection;
            mEmptySprite.spriteId = i;
            mEmptySprite.SetSprite(mEmptySprite.Collection.GetSpriteIdByName(obj));
            mEmptySprite.SortingOrder = sortOrder;
            ItemList.Add(mEmptySprite);
            numberofElements++;

         }

        // Width and height come from the first item only, so every thumbnail is laid out as if it
        // had that size.
        float itemWidth = ((tk2dSprite)ItemList[0]).GetBounds().size.x;
        float itemHeight = ((tk2dSprite)ItemList[0]).GetBounds().size.y;

        // Each row fills left to right from startX, stepping by itemWidth + horPad, then the next
        // row drops by itemHeight + verPad. With a thumbnail 0.6 wide the x positions are -2.02,
        // -0.87, 0.28, 1.43 and 2.58. startY is a field that moves down each row, which is why the
        // pins branch resets it before every layout.
        for (int j = 0; j < rows; j++)
        {
            xIncrement = startX;
            for (int m = 0; m < cols; m++)
            {
                // An index past the created items ends both loops through itemsFinished.
                if (j * cols + m < numberofElements)
                {
                    ((tk2dSprite)ItemList[j * cols + m]).transform.position = new Vector3(xIncrement, startY);
                    xIncrement += itemWidth + horPad;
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

            startY -= (itemHeight + verPad);
        }

        gameObject.transform.Translate(new Vector3(0, 0, 0));


    }

    /// <summary>
    /// Destroy takes effect at the end of the frame, so GetChild(i) still sees the original
    /// children while the loop runs. Every child, background and close button included, is removed.
    /// </summary>
    public void destroyChilds()
    {
        int childCount = gameObject.transform.childCount;
        if (childCount != 0)
        {
            for (int i = 0; i < childCount; i++)
            {
                Destroy(transform.GetChild(i).gameObject);
                if (ItemList != null)
                {
                    ItemList.Clear();
                }
            }

        }
        // Runs even with no children, so the sharing button is reshown on every call.
        EnableButtons();

    }

    void EnableButtons()
    {

        GameManager.Instance.BtnHome.SetActive(true);
        playParticle();

    }

    void DestroyMainObject()
    {


        // A null list is skipped; entries are destroyed but stay in the list.
        if (GameManager.Instance.vegetableList != null)
        {
            for (int i = 0; i < GameManager.Instance.vegetableList.Count; i++)
            {
                Destroy(GameManager.Instance.vegetableList[i]);
            }
        }
    }

    /// <summary>
    /// Same particle burst as saladFinalrScript.playParticle, played here when the dialog closes.
    /// </summary>
    void playParticle()
    {
		GameObject.Find("sound_great").GetComponent<AudioSource>().Play();
        GameObject.Find("veg1").GetComponent<ParticleSystem>();
        GameObject.Find("veg1").GetComponent<Renderer>().sortingOrder = 20;
        GameObject.Find("veg1").GetComponent<ParticleSystem>().Play();

        GameObject.Find("veg2").GetComponent<ParticleSystem>();
        GameObject.Find("veg2").GetComponent<Renderer>().sortingOrder = 20;
        GameObject.Find("veg2").GetComponent<ParticleSystem>().Play();

        GameObject.Find("veg3").GetComponent<ParticleSystem>();
        GameObject.Find("veg3").GetComponent<Renderer>().sortingOrder = 20;
        GameObject.Find("veg3").GetComponent<ParticleSystem>().Play();

    }
}
