/*
 * Static helpers that scale layout values from a 480 by 800 design to the current screen, tint
 * tk2d sprites from a fixed palette, loop scale tweens and clear the lock flags that LockInApps
 * seeds.
 */
using UnityEngine;

public class Utils {
	/// <summary>
	/// The *100 and /100 cancel, leaving valX/480 of the screen width: 240 on a 1080-pixel-wide
	/// screen gives 0.5 * 1080 = 540. percX and percY compute exactly the same values as getX and
	/// getY.
	/// </summary>
	public static float getX(float valX){
		//480 is psd width & 100 is 1%
		return (((valX / 480) * (100) ) /100) * Screen.width;

	}
	
	public static float getY(float valY){
		//800 is psd height & 100 is 1%
		return (((valY / 800) * (100) ) /100) * Screen.height;
	}


	/// <summary>
	/// An instance method, so it needs a Utils object. It returns true only in the frame Escape
	/// goes down, which Unity also reports for the Android back key.
	/// </summary>
	public bool isBackKeyPressed()
	{
		return Input.GetKeyDown(KeyCode.Escape);
	}
		public static float percX(float valX){
			//480 is psd width & 100 is 1%
			return (((valX / 480) * (100) ) /100) * Screen.width;

		}

	
		public static float percY(float valY){
			//800 is psd height & 100 is 1%
			return (((valY / 800) * (100) ) /100) * Screen.height;
		}

	/// <summary>
	/// pingPong makes iTween scale to the given values and back again without end, with each leg
	/// taking pTime seconds.
	/// </summary>
	public static void ZoomInOutModifier(GameObject pGameObject, float pTime, float pScaleValueX, float pScaleValueY, float pScaleValueZ)
	{
		iTween.ScaleTo(pGameObject, iTween.Hash("x", pScaleValueX, "y", pScaleValueY, "z", pScaleValueZ, "time", pTime,"loopType",iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Numbers outside 0 to 14 match no branch and leave the sprite's color as it was.
	/// </summary>
	public static void setSpriteColor(tk2dSprite sprite, int colorNum){

		if (colorNum == 0) {
			Utils.changeSpriteColor (sprite, 238, 150, 37);
		} else if (colorNum == 1) {
			Utils.changeSpriteColor (sprite, 125, 143, 57);
		} else if (colorNum == 2) {
			Utils.changeSpriteColor (sprite, 98, 36, 71);
		} else if (colorNum == 3) {
			Utils.changeSpriteColor (sprite, 189, 0, 6);
		} else if (colorNum == 4) {
			Utils.changeSpriteColor (sprite, 212, 41, 35);
		} else if (colorNum == 5) {
			Utils.changeSpriteColor (sprite, 174, 0, 0);
		} else if (colorNum == 6) {
			Utils.changeSpriteColor (sprite, 172, 208, 86);
		} else if (colorNum == 7) {
			Utils.changeSpriteColor (sprite, 125, 187, 70);
		} else if (colorNum == 8) {
			Utils.changeSpriteColor (sprite, 251, 230, 181);
		} else if (colorNum == 9) {
			Utils.changeSpriteColor (sprite, 227, 55, 36);
		} else if (colorNum == 10) {
			Utils.changeSpriteColor (sprite, 235, 170, 45);
		} else if (colorNum == 11) {
			Utils.changeSpriteColor (sprite, 252, 149, 31);
		} else if (colorNum == 12) {
			Utils.changeSpriteColor (sprite, 149, 37, 46);
		} else if (colorNum == 13) {
			Utils.changeSpriteColor (sprite, 255, 244, 134);
		} else if (colorNum == 14) {
			Utils.changeSpriteColor (sprite, 140, 48, 53);
		}

	}

	/// <summary>
	/// Converts 0 to 255 channel values to Unity's 0 to 1 range, with alpha 1: 238, 150, 37 becomes
	/// about 0.933, 0.588, 0.145.
	/// </summary>
	public static void changeSpriteColor(tk2dSprite sprite, float rValue, float gValue, float bValue){

		float r_cal = (rValue / 255f);
		float g_cal = (gValue / 255f);
		float b_cal = (bValue / 255f);
		sprite.color = new Color (r_cal, g_cal, b_cal);
	}

	public static void unlockPin()
	{
		PlayerPrefsX.SetBool("PIN_10_LOCKED", false);
		PlayerPrefsX.SetBool("PIN_11_LOCKED", false);
		PlayerPrefsX.SetBool("PIN_12_LOCKED", false);
		PlayerPrefsX.SetBool("PIN_13_LOCKED", false);
		PlayerPrefsX.SetBool("PIN_14_LOCKED", false);
		PlayerPrefsX.SetBool("PIN_15_LOCKED", false);
	}

	public static void unlockHairstyle2()
	{
		PlayerPrefsX.SetBool("HAIRSTYLE2_LOCKED", false);
	}


	public static void unlockHairstyle3()
	{
		PlayerPrefsX.SetBool("HAIRSTYLE3_LOCKED", false);
	}

	public static void unlockHairstyle1()
	{
		PlayerPrefsX.SetBool("HAIRSTYLE1_LOCKED", false);
	}

	/// <summary>
	/// Clears every lock that LockInApps sets to true, so hairstyles 1 to 3 and pins 10 to 15 all
	/// read as unlocked; pins 1 to 9 already start open.
	/// </summary>
	public static void unlockAll()
	{
		Utils.unlockHairstyle1 ();
		Utils.unlockHairstyle2 ();
		Utils.unlockHairstyle3 ();
		Utils.unlockPin ();
	}





}
