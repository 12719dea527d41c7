/*
 * Each button action slides this object to a fixed x over half a second with iTween, then opens an
 * external URL: a feedback mail draft or a store page.
 */
using UnityEngine;

public class Rating : MonoBehaviour {
	GameObject rateUsDialog;
	
	void Start () {
		rateUsDialog=GameObject.Find("RatingDialog");
	}
	void Update () {
	
	}
	public void SendEmail()
	{
		iTween.MoveTo(gameObject, iTween.Hash("position",  new Vector3(-16.04533f,gameObject.transform.position.y,0), "easeType",iTween.EaseType.linear  , "time", 0.5f, "oncompletetarget", transform.gameObject));

		string email = "feedback@studio.example";
		string subject = MyEscapeURL("Feeback");
		string body = MyEscapeURL("");
		Application.OpenURL("mailto:"+email+"?subject="+subject+"&body="+body);
	}
	string  MyEscapeURL (string url)
	{
		// EscapeURL encodes spaces as "+", so they become %20, which mailto fields read as spaces.
		return WWW.EscapeURL(url).Replace("+","%20");
	}
	public void rateUs()
	{
		iTween.MoveTo(gameObject, iTween.Hash("position",  new Vector3(-16.04533f,gameObject.transform.position.y,0), "easeType",iTween.EaseType.linear  , "time", 0.5f, "oncompletetarget", transform.gameObject));

		// ToString() uses the current culture's date format.
		PlayerPrefs.SetString("RatingDate", System.DateTime.Now.ToString());

		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.babysuperhero");
	}
}
