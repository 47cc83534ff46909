/*
 * Static VR flag and start scene name; the instance setters write these shared static fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class VRSceneConfig
{
	public static bool vrEnabled = false;
	public static string startScene = "";

	public void SetVR(bool vrState)
	{
		vrEnabled = vrState;
	}

	public void SetStartScene(string sceneName)
	{
		startScene = sceneName;
	}
}
