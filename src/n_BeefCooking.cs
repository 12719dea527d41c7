/*
 * Shows an ad on start; Next loads build scene index 10.
 */
using UnityEngine;

public class n_BeefCooking : MonoBehaviour
{
    void Start()
    {
		ConsoliAds.Instance.ShowAd(4);
    }
	public void Next()
	{
		Application.LoadLevel(10);
		
	}
}
