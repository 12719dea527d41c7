/*
 * Exercises the shared tools and helpers outside the cooking chains. It drags the spa and hair
 * tools onto the character and checks their sprites, particles, sounds and snap-back positions. It
 * also checks the Utils unlock, colour and scaling helpers, and how PlayerPrefsX.GetBool reads
 * stored values. Each drag is asserted to succeed, and positions are compared to three or four
 * decimal places.
 */
using UnityEngine;
using Xunit;

public class LibraryTests : Play
{
    [Fact]
    public void SpaToolsChangeSpritesAndSnapBackToTheShelf()
    {
        Load(Scenes.Spa);
        // towelcomplete is cleared first, so the later assert shows that the towel drag is what
        // set it.
        Game.towelcomplete = false;
        Assert.True(Host.Drag("Towel", new Vector3(0f, 0f)));
        // Spa_Towel2 exists in the Blank collection, yet after the drag the towel shows Spa_Towel1
        // again and sits back at its shelf y.
        Assert.Contains("Spa_Towel2", Scenes.Blank.spriteNames);
        Assert.Equal("Spa_Towel1", Sprite("Towel"));
        Assert.Equal(-1.894328f, Find("Towel").transform.position.y, 4);
        Assert.True(Game.towelcomplete);

        Assert.True(Host.Drag("Shower", new Vector3(0f, 2f)));
        Assert.True(Find("dropwater").GetComponent<ParticleSystem>().isPlaying);

        // The bubbles are started by hand so the sponge drag can be seen stopping them.
        Find("bubbles").GetComponent<ParticleSystem>().Play();
        Assert.True(Host.Drag("Spunch", new Vector3(0f, 1f)));
        Assert.False(Find("bubbles").GetComponent<ParticleSystem>().isPlaying);
        Assert.True(Game.Showercomplete);

        // teethdirt is hidden first. The brush drag must show it again, and 0.5 s later the teeth
        // must sit at the checked y.
        Find("teethdirt").SetActive(false);
        Assert.True(Host.Drag("toothbrush", new Vector3(0f, 1f)));
        Assert.True(Active("teethdirt"));
        Host.Run(0.5f);
        Assert.Equal(0.3641264f, Find("teeth").transform.position.y, 3);
    }

    [Fact]
    public void HairToolsHideTheHintSprayAndSparkle()
    {
        Load(Scenes.Hair);
        Assert.True(Host.Drag("brush", new Vector3(0f, 1f)));
        Assert.False(Active("arrow_brush"));

        Assert.True(Host.Drag("hairspray", new Vector3(0f, 1f)));
        Assert.Contains("sound spray_sound", Host.Log);
        Assert.False(Find("spray_sound").GetComponent<AudioSource>().isPlaying);
        Assert.True(Find("sparkles").GetComponent<ParticleSystem>().isPlaying);
        Assert.Equal(1.898122f, Find("hairspray").transform.position.x, 4);
        Assert.Equal(-2.410636f, Find("hairspray").transform.position.y, 4);
    }

    [Fact]
    public void UtilsUnlocksPaintsAndScales()
    {
        Load(1);
        // unlockAll must clear every one of these locked flags.
        Utils.unlockAll();
        foreach (string key in new[] { "HAIRSTYLE1_LOCKED", "HAIRSTYLE2_LOCKED", "HAIRSTYLE3_LOCKED", "PIN_10_LOCKED", "PIN_15_LOCKED" })
        {
            Assert.False(PlayerPrefsX.GetBool(key), key);
        }

        tk2dSprite sprite = Find("rate").GetComponent<tk2dSprite>();
        Utils.setSpriteColor(sprite, 0);
        Assert.Equal(238f / 255f, sprite.color.r, 4);
        Assert.Equal(37f / 255f, sprite.color.b, 4);
        // Index 15 gives the same red as index 14.
        Utils.setSpriteColor(sprite, 14);
        Assert.Equal(140f / 255f, sprite.color.r, 4);
        Utils.setSpriteColor(sprite, 15);
        Assert.Equal(140f / 255f, sprite.color.r, 4);

        Assert.Equal(400f, Utils.getX(240f), 3);
        Assert.Equal(240f, Utils.getY(400f), 3);
    }

    [Fact]
    public void GetBoolReadsOneAsTrueAndFallsBackOnlyWhenAbsent()
    {
        // A stored 2 is present, so the fallback true is ignored, and the value reads false
        // because it is not 1.
        Assert.True(PlayerPrefsX.GetBool("missing", true));
        PlayerPrefs.SetInt("two", 2);
        Assert.False(PlayerPrefsX.GetBool("two", true));
        PlayerPrefsX.SetBool("one", true);
        Assert.True(PlayerPrefsX.GetBool("one", false));
    }
}
