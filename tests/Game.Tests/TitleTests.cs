using UnityEngine;
using Xunit;

public class TitleTests : Play
{
    [Fact]
    public void FirstRunLocksHairstylesAndTopPinsAndLeavesLaterChangesAlone()
    {
        Load(1);
        Host.Frame();
        Assert.True(PlayerPrefsX.GetBool("HAIRSTYLE1_LOCKED") && PlayerPrefsX.GetBool("HAIRSTYLE3_LOCKED"));
        Assert.False(PlayerPrefsX.GetBool("PIN_1_LOCKED") || PlayerPrefsX.GetBool("PIN_9_LOCKED"));
        Assert.True(PlayerPrefsX.GetBool("PIN_10_LOCKED") && PlayerPrefsX.GetBool("PIN_15_LOCKED"));

        Utils.unlockHairstyle2();
        Load(1);
        Host.Frame();
        Assert.False(PlayerPrefsX.GetBool("HAIRSTYLE2_LOCKED"));
    }
}
