/*
 * Writes VRSceneConfig's static VR flag and start scene; MixedVRCameraController reads the VR flag
 * in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class VRSceneConfigHandler : MonoBehaviour
{
	public void SetStartScene(string scName){
		VRSceneConfig.startScene = scName;
	}

	public void SetVRMode(bool vrState)
	{
		VRSceneConfig.vrEnabled = vrState;
	}
}
