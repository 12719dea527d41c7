/*
 * Seeds the lock flags once, on the first run: hairstyles 1 to 3 and pins 10 to 15 are stored as
 * locked, and pins 1 to 9 as open.
 */
using UnityEngine;

public class LockInApps : MonoBehaviour {
	// Use this for initialization
	void Start () {
			// A missing key reads as false, so only the first run gets past this check. Later runs
			// find true and skip the block, which keeps later unlocks from being undone.
			if (!PlayerPrefsX.GetBool("isFirstTime",false)) {
			/* Inicialize your Playerprefs here */
			PlayerPrefsX.SetBool("isFirstTime", true);
			PlayerPrefsX.SetBool("HAIRSTYLE1_LOCKED", true);
			PlayerPrefsX.SetBool("HAIRSTYLE2_LOCKED", true);
			PlayerPrefsX.SetBool("HAIRSTYLE3_LOCKED", true);
			PlayerPrefsX.SetBool("PIN_1_LOCKED", false);
			PlayerPrefsX.SetBool("PIN_2_LOCKED", false);
			PlayerPrefsX.SetBool("PIN_3_LOCKED", false);
			PlayerPrefsX.SetBool("PIN_4_LOCKED", false);
			PlayerPrefsX.SetBool("PIN_5_LOCKED", false);
			PlayerPrefsX.SetBool("PIN_6_LOCKED", false);
			PlayerPrefsX.SetBool("PIN_7_LOCKED", false);
			PlayerPrefsX.SetBool("PIN_8_LOCKED", false);
			PlayerPrefsX.SetBool("PIN_9_LOCKED", false);
			PlayerPrefsX.SetBool("PIN_10_LOCKED", true);
			PlayerPrefsX.SetBool("PIN_11_LOCKED", true);
			PlayerPrefsX.SetBool("PIN_12_LOCKED", true);
			PlayerPrefsX.SetBool("PIN_13_LOCKED", true);
			PlayerPrefsX.SetBool("PIN_14_LOCKED", true);
			PlayerPrefsX.SetBool("PIN_15_LOCKED", true);
			}
	}	
}
