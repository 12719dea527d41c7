/*
 * Drives the title scenes through the shared Play helpers: Load opens a level, Do presses a named
 * control and lets time pass, and Host.Run advances time. Each test then checks saved PlayerPrefs,
 * the loaded level, scene objects or the host log.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TitleTests : Play
{
    [Fact]
    public void SplashCountsTheLaunchAndPlaysTacoThenFireThenOpensLevel1()
    {
        Load(0);
        Load(0);
        // Two loads of scene 0 leave "rating_dialog" at 2, so each splash load adds one.
        Assert.Equal(2, PlayerPrefs.GetInt("rating_dialog"));
        // Just past one second the fire animation and heat sound are running but level 0 is still
        // loaded, and one more second brings level 1.
        Host.Run(1.05f);
        Assert.True(Find("fire").GetComponent<tk2dSpriteAnimator>().Playing);
        Assert.True(Find("sound_heat").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(0, Application.loadedLevel);
        Host.Run(1f);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void FirstRunLocksHairstylesAndTopPinsAndLeavesLaterChangesAlone()
    {
        Load(1);
        // On the first load, hairstyles 1 and 3 are locked, pins 1 to 9 are open and pins 10 to 15
        // are locked.
        Assert.True(PlayerPrefsX.GetBool("HAIRSTYLE1_LOCKED") && PlayerPrefsX.GetBool("HAIRSTYLE3_LOCKED"));
        Assert.False(PlayerPrefsX.GetBool("PIN_1_LOCKED") || PlayerPrefsX.GetBool("PIN_9_LOCKED"));
        Assert.True(PlayerPrefsX.GetBool("PIN_10_LOCKED") && PlayerPrefsX.GetBool("PIN_15_LOCKED"));

        // Once hairstyle 2 is unlocked, a second load leaves it unlocked, so the defaults are not
        // applied again.
        Utils.unlockHairstyle2();
        Load(1);
        Assert.False(PlayerPrefsX.GetBool("HAIRSTYLE2_LOCKED"));
    }

    [Fact]
    public void RateSavesTheDateOpensTheStoreAndFeedbackOpensMailBothSlidingTheDialogOff()
    {
        Load(1);
        Do("rate", 0.6f);
        Assert.True(PlayerPrefs.HasKey("RatingDate"));
        Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.babysuperhero", Host.Log);
        // After 0.6 seconds, both buttons leave the dialog at x = -16.05, checked to two decimal
        // places.
        Assert.Equal(-16.05f, Find("RatingDialog").transform.position.x, 2);

        Load(1);
        Do("feedback", 0.6f);
        Assert.Contains("open mailto:feedback@studio.example?subject=Feeback&body=", Host.Log);
        Assert.Equal(-16.05f, Find("RatingDialog").transform.position.x, 2);
    }

    [Fact]
    public void PickingACharacterOpensTheRecipeAfterTwoSecondsAndTheMusicLasts()
    {
        Load(2);
        GameObject music = Find("in_game_sound");
        // At 1.9 seconds level 2 is still loaded, and the extra 0.2 seconds passes the two-second
        // delay.
        Do("character3", 1.9f);
        Assert.Equal(2, Application.loadedLevel);
        Host.Run(0.2f);
        Assert.Equal(4, Application.loadedLevel);
        Assert.Equal(3, Game.i_SelectedCharacter);
        Assert.True(music != null);

        Load(2);
        // Reloading scene 2 keeps exactly one music object, and it is the same instance.
        Assert.Single(Host.Objects(), o => o.name == "in_game_sound");
        Assert.True(music == Find("in_game_sound"));

        Do("back");
        // After back, the held reference compares equal to null under Unity's equality, yet one
        // music object is still found.
        Assert.True(music == null);
        Assert.Equal(2, Application.loadedLevel);
        Assert.Single(Host.Objects(), o => o.name == "in_game_sound");
        Assert.True(Find("in_game_sound") != null);
    }

    [Theory]
    [InlineData(1, 11)]
    [InlineData(2, 14)]
    [InlineData(3, 5)]
    [InlineData(4, 8)]
    public void RecipeShowsTheCharactersCardAndNextOpensItsKitchen(int character, int kitchen)
    {
        Game.i_SelectedCharacter = character;
        Load(4);
        Assert.Equal("recipe_" + character, Sprite("recipe"));
        Do("nxtbtn");
        Assert.Equal(kitchen, Application.loadedLevel);
    }

    [Fact]
    public void SecondVisitToTheSelectionShowsTheInterstitial()
    {
        Load(2);
        Load(2);
        Assert.Contains("java com.plum.tacomaker.AdsClass.displayInterstitial", Host.Log);
        // Two visits log "ad 1" twice and make the interstitial call.
        Assert.Equal(2, Host.Log.Count(l => l == "ad 1"));
    }
}
