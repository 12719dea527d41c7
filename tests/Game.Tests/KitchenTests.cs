/*
 * Walks each cutting, cooking, mixing and marinating scene through its full chain of taps and
 * waits. It then checks the finished state and that nxtbtn loads the following level. Do asserts
 * that every tap succeeds, so a step offered later than its wait allows fails the test with a
 * message naming that tap. The sequences are fixed, so any change to a step's timing or order in a
 * scene shows up here.
 */
using UnityEngine;
using Xunit;

public class KitchenTests : Play
{
    [Fact]
    public void ChickenCuttingCutsChickenGarlicCorianderCucumberInTurn()
    {
        Load(5);
        // Each ingredient follows the same rhythm: wait 1.5 s for its tray to slide in, tap the
        // tray, tap the knife, then wait 2 s for the cut.
        Do(1.5f, "tray_chicken", "knife", 2f, 1.5f, "tray_garlic", "knife", 2f, 1.5f, "tray_coriander", "knife", 2f, 1.5f, "tray_cocumber", "knife", 2f);
        Assert.True(Active("chicken_cut") && Active("garlic_cut") && Active("coriander_cut") && Active("cocumber_cut"));
        Assert.False(Active("cocumber_inpan"));
        Do("nxtbtn");
        Assert.Equal(6, Application.loadedLevel);
    }

    [Fact]
    public void ChickenCookingRunsTheChainToTheBrownedChicken()
    {
        Load(6);
        // The 5.2 s wait after oil comes before the first tray is tapped. Later steps alternate
        // ingredient taps with spoon stirs of 4 or 5 s, with 1.5 s between them.
        Do("stove_btn", 1.5f, "oil", 5.2f, "chicken_tray", "spoon", 4f, 1.5f, "other_tray", 1.5f, "sour_cream", "spoon", 5f, 1.5f,
            "salt", 1.5f, "pepper", 1.5f, "lemon_tray", "spoon", 5f);
        // Full alpha on chicken4_pan and zero on chicken3_pan show the last fade has finished, and
        // the oil particles must have stopped by then.
        Assert.Equal(1f, Alpha(Find("chicken4_pan")));
        Assert.Equal(0f, Alpha(Find("chicken3_pan")));
        Assert.False(Find("oil_particle").GetComponent<ParticleSystem>().isPlaying);
        Do("nxtbtn");
        Assert.Equal(7, Application.loadedLevel);
    }

    [Fact]
    public void BeefCuttingCutsBeefLettuceThenShredsCheese()
    {
        Load(8);
        // The cheese tray is tapped with no knife step; after its 2 s the shredder must be gone.
        Do(1.5f, "tray_beef", "knife", 2f, 1.5f, "tray_lettuce", "knife", 2f, 1.5f, "tray_cheese", 2f);
        Assert.True(Active("beef_cut") && Active("lettuce_cut") && Active("cheese_cut"));
        Assert.False(Active("shredder"));
        Do("nxtbtn");
        Assert.Equal(9, Application.loadedLevel);
    }

    [Fact]
    public void BeefCookingRunsTheChainAndNextOpensTheBeefFinal()
    {
        Load(9);
        // The soya and lime steps each wait 3 s with no spoon tap, and only the last tray,
        // tray_red, is stirred for 5 s.
        Do("stove", 1.5f, "oil", 5.2f, "tray_beef", 1.8f, "soya", 3f, 1.8f, "lime", 3f, 1.8f, "tray_chilli", 1.8f, "tray_salt", 1.8f, "tray_red", "spoon", 5f);
        Assert.Equal(1f, Alpha(Find("beef2_pan")));
        Assert.Equal(0f, Alpha(Find("soya_pan")));
        Do("nxtbtn");
        Assert.Equal(10, Application.loadedLevel);
    }

    [Fact]
    public void SaladCuttingCutsTheFiveVegetablesInTurn()
    {
        Load(11);
        Do(1.5f, "chilli", "knife", 2f, 1.5f, "mushroom", "knife", 2f, 1.5f, "tray_onion", "knife", 2f, 1.5f, "tray_celery", "knife", 2f, 1.5f, "garlic", "knife", 2f);
        Assert.True(Active("chilli_cut") && Active("mushroom_cut") && Active("onion_cut") && Active("celery_cut") && Active("garlic_cut"));
        Do("nxtbtn");
        Assert.Equal(12, Application.loadedLevel);
    }

    [Fact]
    public void SaladCookingRunsThreeStirsAndTheStoveOff()
    {
        Load(12);
        // Three spoon stirs of 5 s each close a group of trays, while the stock step waits 3 s
        // without a stir.
        Do("on", 1.5f, "oil", 5.2f, "tray_onion", 1.8f, "tray_celery", 1.8f, "tray_garlic", "spoon", 5f, 1.8f, "tray_mushroom", 1.8f, "tray_chilli", 1.8f,
            "tomato", "spoon", 5f, 1.8f, "stock", 3f, 1.8f, "bean", 1.8f, "bean2", "spoon", 5f);
        Assert.Equal(1f, Alpha(Find("cooked_3")));
        Assert.Equal(0f, Alpha(Find("cooked_2")));
        Assert.Equal(0f, Alpha(Find("bean2_pan")));
        // nxtbtn stays hidden until the stove is turned off, and turning it off also stops the
        // heat sound.
        Assert.False(Active("nxtbtn"));
        Do("off");
        Assert.False(Find("sound_heat").GetComponent<AudioSource>().isPlaying);
        Do("nxtbtn");
        Assert.Equal(13, Application.loadedLevel);
    }

    [Fact]
    public void FishCuttingCutsCabbageCorianderOnionInTurn()
    {
        Load(14);
        Do(1.5f, "tray_cabbage", "knife", 2f, 1.5f, "tray_corriander", "knife", 2f, 1.5f, "tray_onion", "knife", 2f);
        Assert.True(Active("cabbage_cut") && Active("corrainder_cut") && Active("onion_cut"));
        Do("nxtbtn");
        Assert.Equal(15, Application.loadedLevel);
    }

    [Fact]
    public void SaladMixingTakesTheFourTraysInAnyOrderThenAnEightSecondStir()
    {
        Load(15);
        // The trays are tapped out of the order the scene lists them in. The fork stir is checked
        // at 7.9 s, when nxtbtn is still hidden, and again at 8.1 s, when salad_mixed is fully
        // shown and the pans are gone.
        Do("tray_lemon", "tray_onion", "tray_cabbage", "tray_corriander", "fork", 7.9f);
        Assert.False(Active("nxtbtn"));
        Host.Run(0.2f);
        Assert.Equal(1f, Alpha(Find("salad_mixed")));
        Assert.False(Active("cabbage_pan") || Active("lemon_pan"));
        Do("nxtbtn");
        Assert.Equal(16, Application.loadedLevel);
    }

    [Fact]
    public void FishMarinatingStirsTheSpicesThenTheFish()
    {
        Load(16);
        // The three spices need no waits between taps; the 1.5 s after the first stir comes before
        // tray_fish is accepted.
        Do("garlic", "chilli", "oregano", "spoon", 4f, 1.5f, "tray_fish", "spoon", 4f);
        Assert.True(Active("fish_pan"));
        Assert.Equal(0f, Alpha(Find("mixed")));
        Assert.Equal(0f, Alpha(Find("oregano_pan")));
        Do("nxtbtn");
        Assert.Equal(17, Application.loadedLevel);
    }
}
