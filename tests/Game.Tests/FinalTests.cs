/*
 * Drives the final scenes end to end through the Play helpers. The character final at level 7 is
 * loaded with a carried-over item, then captured, shared and left. The dish finals at levels 10,
 * 13 and 17 take sauces, a side order and a bite. Values set on Game before Load are what the
 * scene reads when it starts, since the Play constructor resets everything first.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class FinalTests : Play
{
    [Fact]
    public void FinalSceneShowsTheCharacterFreezesPlacedItemsCapturesAndGoesHome()
    {
        // Pointing persistentDataPath at the temp folder lets the screenshot paths be checked
        // against that prefix below.
        Application.persistentDataPath = Path.GetTempPath();
        Game.i_SelectedCharacter = 3;
        // The item is kept across the load and listed in ItemsList, so the final scene receives it
        // with Drag and BoxCollider still on. The asserts then expect the scene to reparent it
        // under final and strip both components.
        GameObject item = new GameObject("necklace");
        item.AddComponent<Drag>();
        item.AddComponent<BoxCollider>();
        Object.DontDestroyOnLoad(item);
        Game.ItemsList.Add(item);
        Load(7);
        Host.Frame();
        Assert.Equal("girl (3)", Sprite("girl"));
        Assert.Equal("bg3", Sprite("bg"));
        Assert.True(item.transform.parent == Find("final").transform);
        Assert.Null(item.GetComponent<Drag>());
        Assert.Null(item.GetComponent<BoxCollider>());

        Do("capture", "share");
        // Capture and share each log a screenshot line; cutting 11 characters drops the
        // "screenshot " prefix and leaves the file path.
        string[] shots = Host.Log.Where(l => l.StartsWith("screenshot ")).Select(l => l.Substring(11)).ToArray();
        Assert.Equal(2, shots.Length);
        Assert.All(shots, shot => Assert.True(File.Exists(shot) && shot.StartsWith(Path.GetTempPath())));

        // Going home must empty ItemsList and destroy the carried item, so the Unity null
        // comparison on item holds, then load level 2.
        Do("home");
        Assert.Empty(Game.ItemsList);
        Assert.True(item == null);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Theory]
    [InlineData(10)]
    [InlineData(13)]
    [InlineData(17)]
    public void DishFinalTakesSaucesASideOrderAndBites(int level)
    {
        Load(level);
        // Each sauce tap swaps its bottle for the sauce on the taco, while mustard, never tapped,
        // stays a bottle.
        Do("bbq", "ketchup");
        Assert.True(Active("bbq_taco") && Active("ketchup_taco") && Active("mustard"));
        Assert.False(Active("bbq") || Active("ketchup") || Active("mustard_taco"));

        Do("sideorder");
        // The side picker fills dialog with 17 children and hides sharing until a pick or a close
        // empties it again.
        Assert.Equal(17, Find("dialog").transform.childCount);
        Assert.False(Active("sharing"));
        Do("sideorder_thmbs_ (7)");
        Assert.Equal("7_03", Sprite("addon"));
        Assert.Equal(0, Find("dialog").transform.childCount);
        Assert.True(Active("sharing"));

        Do("eat");
        Assert.False(Active("sauce") || Active("mustard") || Active("sideorder") || Active("eat"));
        Assert.True(Active("bbq_taco"));
        // The bite mask must land at the tapped point, and the eat sound must play.
        Assert.True(Host.Tap("bg", new Vector3(2f, 1f)));
        GameObject bite = Find("DepthMask(Clone)");
        Assert.Equal(2f, bite.transform.position.x, 3);
        Assert.Equal(1f, bite.transform.position.y, 3);
        Assert.Contains("sound EatSound", Host.Log);
    }

    [Fact]
    public void TheSidePickerCloseButtonClosesWithoutChoosing()
    {
        Load(10);
        Do("sideorder", "crossDialog");
        Assert.Equal(0, Find("dialog").transform.childCount);
        Assert.True(Active("sharing"));
        Assert.Equal("blank", Sprite("addon"));
    }
}
