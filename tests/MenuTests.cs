/*
 * Calls the menu scripts' handlers directly, as their UI events would, and reads back
 * VRSceneConfig's static values and the int saved under vrVista.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The menu's handlers, called as its UI events call them.
/// </summary>
public class MenuTests : SceneTest
{
    [Fact]
    public void HandlerAndConfigWriteTheValuesKeptAcrossScenes()
    {
        VRSceneConfigHandler handler = new GameObject("Menu").AddComponent<VRSceneConfigHandler>();
        handler.SetVRMode(true);
        handler.SetStartScene("Obra");
        Assert.True(VRSceneConfig.vrEnabled);
        Assert.Equal("Obra", VRSceneConfig.startScene);

        // A VRSceneConfig made with new, on no object, writes the same static fields as the
        // handler.
        VRSceneConfig config = new VRSceneConfig();
        config.SetVR(false);
        config.SetStartScene("Start");
        Assert.False(VRSceneConfig.vrEnabled);
        Assert.Equal("Start", VRSceneConfig.startScene);
    }

    [Fact]
    public void VisSavesTheEyeViewAndLeavesItForOtherValues()
    {
        opcionVis option = new GameObject("Vista").AddComponent<opcionVis>();
        option.vis(0);
        // The -1 default shows whether vis saved anything; vis(2) is expected to leave the earlier
        // 1 in place.
        Assert.Equal(0, PlayerPrefs.GetInt("vrVista", -1));
        option.vis(1);
        Assert.Equal(1, PlayerPrefs.GetInt("vrVista", -1));
        option.vis(2);
        Assert.Equal(1, PlayerPrefs.GetInt("vrVista", -1));
    }
}
