/*
 * Runs a camera with XR on or off. Start requests the "cardboard" XR device, then after half a
 * second turns XR on or off from VRSceneConfig.vrEnabled; Awake removes the component when Oculus
 * is already loaded. With XR off, Update rotates the camera from the mouse in the editor or from
 * centre-eye tracking elsewhere, and Escape loads scene 0; with XR on, Escape switches XR off. XR
 * changes run in coroutines that wait one frame before recentering tracking and resetting the
 * aspect.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.XR;

[RequireComponent(typeof(Camera))]
public class MixedVRCameraController : MonoBehaviour {
	[Header("Non-VR Settings")]
	[SerializeField] float fieldOfView = 60f;

	string[] devices;
	readonly string OculusDevice = "Oculus";


	LoadLevel LoadLvl;
	Camera camera;
	void Awake() {
		if (XRSettings.loadedDeviceName == OculusDevice) {
			Destroy(this);
			return;
		}

		camera = GetComponent<Camera>();
		camera.fieldOfView = fieldOfView;
	}


	void Start(){
		StartCoroutine(LoadDevice());

		if(VRSceneConfig.vrEnabled)
		{
    SetStartVR(true);
			Debug.Log("VR ein: "+VRSceneConfig.vrEnabled);
		}
		else
		{
			SetStartVR(false);
			Debug.Log("VR aus: "+VRSceneConfig.vrEnabled);
		}
	}

	void Update(){
		if(!XRSettings.enabled){
      if (Application.isEditor) {
				//rotate with mouse in editor
				transform.Rotate(0, Input.GetAxis("Mouse X"), 0, Space.World);
				transform.Rotate(-Input.GetAxis("Mouse Y"), 0 ,0, Space.Self);
			}
			else {
				transform.localRotation = InputTracking.GetLocalRotation(XRNode.CenterEye);
			}
      if (Input.GetKeyDown(KeyCode.Escape)) {
			   SceneManager.LoadScene(0);
			 }
			}

      // In VR, Escape toggles VR off instead of leaving the scene; GetKeyDown fires once per press.
      if (XRSettings.enabled && Input.GetKeyDown(KeyCode.Escape)) {
        ToggleVR();
		  }


	}


	public void ToggleVR(){
		SetVR(!XRSettings.enabled);
	}


	public void SetVR(bool enabled){
		StartCoroutine(LoadVR(enabled));
	}
	public void SetStartVR(bool enabled){
		StartCoroutine(LoadStartVR(enabled));
	}

	IEnumerator LoadVR(bool enabled){
		XRSettings.enabled = enabled;
		// Waits a frame so the recenter and the aspect reset happen after the new XR state has
		// been applied.
		yield return null;
		InputTracking.Recenter();
		camera.ResetAspect();
	}
	IEnumerator LoadStartVR(bool enabled){
			// The delay lets frames pass after the device request that LoadDevice makes in Start,
			// before XR is enabled.
			yield return new WaitForSeconds(0.5f);
		XRSettings.enabled = enabled;
		yield return null;
		InputTracking.Recenter();
		camera.ResetAspect();
	}

	IEnumerator LoadDevice()
	{
		XRSettings.LoadDeviceByName("cardboard");
		yield return null;
	}
}
