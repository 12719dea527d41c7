/*
 * Checks the guards the scenes keep against taps that are out of turn or repeated. These cover
 * trays that have not slid in, second taps on stove, oil, stock and off, and a bite too far right.
 * They also cover a pick while another dialog is open and a character number outside one to four.
 * The file then checks how often the dish-final interstitial shows, and that every scene with a
 * restore button reloads itself and answers Escape with level 2.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests : Play
{
    [Fact]
    public void AnIngredientThatHasNotSlidInCannotBeTapped()
    {
        Load(5);
        // At load the garlic tray has not arrived; after 1.5 s the chicken tray, first in line,
        // accepts a tap.
        Assert.False(Host.Tap("tray_garlic"));
        Host.Run(1.5f);
        Assert.True(Host.Tap("tray_chicken"));
    }

    [Theory]
    [InlineData(6, "stove_btn", "sound sound_heat")]
    [InlineData(9, "stove", "sound sound_heat")]
    [InlineData(12, "on", "sound sound_heat")]
    public void StoveAndOilWorkOnce(int level, string stove, string heat)
    {
        Load(level);
        // Stove and oil are each tapped twice, yet each sound must be logged only once.
        Do(stove, stove, 1.5f, "oil", "oil");
        Assert.Equal(1, Host.Log.Count(l => l == heat));
        Assert.Equal(1, Host.Log.Count(l => l == "sound sound_drop"));
    }

    [Fact]
    public void StockAndOffWorkOnce()
    {
        Load(12);
        // stock and off are each tapped twice on the full cooking chain, and the second off tap
        // must still succeed.
        Do("on", 1.5f, "oil", 5.2f, "tray_onion", 1.8f, "tray_celery", 1.8f, "tray_garlic", "spoon", 5f, 1.8f, "tray_mushroom", 1.8f, "tray_chilli", 1.8f,
            "tomato", "spoon", 5f, 1.8f, "stock", "stock", 3f, 1.8f, "bean", 1.8f, "bean2", "spoon", 5f, "off", "off");
        // After the first off tap the button component is gone, and no exception line may appear
        // in the log.
        Assert.Null(Find("off").GetComponent<tk2dButton>());
        Assert.DoesNotContain(Host.Log, l => l.StartsWith("exception"));
    }

    [Fact]
    public void ABiteAtTheRightEdgeLeavesNoMask()
    {
        Load(10);
        Do("eat");
        // A tap at x 7.5 must leave no mask and play no eat sound.
        Assert.True(Host.Tap("bg", new Vector3(7.5f, 0f)));
        Assert.Null(Find("DepthMask(Clone)"));
        Assert.DoesNotContain("sound EatSound", Host.Log);
    }

    [Fact]
    public void APickWhileAnotherDialogIsOpenChangesNothing()
    {
        Load(13);
        Do("sideorder");
        // Naming the necklace dialog as the open one makes the pick be ignored, so the addon stays
        // blank and the picker keeps its 17 children.
        Game.s_DialogObjectName = AppConstants.DIALOG_ITEM_NECKLACE;
        Do("sideorder_thmbs_ (4)");
        Assert.Equal("blank", Sprite("addon"));
        Assert.Equal(17, Find("dialog").transform.childCount);
    }

    [Fact]
    public void ACharacterOutsideOneToFourStaysOnTheRecipe()
    {
        Game.i_SelectedCharacter = 5;
        Load(4);
        // With character 5, nxtbtn still accepts the tap, but even after 0.1 s the level is still
        // 4.
        Do("nxtbtn", 0.1f);
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void TheFinalInterstitialShowsOnOneVisitInThree()
    {
        // Six visits cycle through levels 10, 13 and 17, and the interstitial call is expected
        // only on visits with index 1 and 4.
        bool[] shown = new bool[6];
        for (int visit = 0; visit < shown.Length; visit++)
        {
            // Counting the log before each load lets Skip look only at the lines that this visit
            // added.
            int before = Host.Log.Count;
            Load(new[] { 10, 13, 17 }[visit % 3]);
            shown[visit] = Host.Log.Skip(before).Contains("java com.plum.tacomaker.AdsClass.showLeadBoltInterstitial");
        }
        Assert.Equal(new[] { false, true, false, false, true, false }, shown);
    }

    [Theory]
    [InlineData(5)]
    [InlineData(6)]
    [InlineData(8)]
    [InlineData(9)]
    [InlineData(10)]
    [InlineData(11)]
    [InlineData(12)]
    [InlineData(13)]
    [InlineData(14)]
    [InlineData(15)]
    [InlineData(16)]
    [InlineData(17)]
    public void RestoreReloadsTheSceneAndTheBackKeyOpensTheSelection(int level)
    {
        // Restore must reload the same level with its restore button present, and Escape must then
        // load level 2.
        Load(level);
        Do("restore");
        Assert.Equal(level, Application.loadedLevel);
        Assert.True(Active("restore"));
        Host.Press(KeyCode.Escape);
        Assert.Equal(2, Application.loadedLevel);
    }
}
