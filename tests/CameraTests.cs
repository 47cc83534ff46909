/*
 * Puts MixedVRCameraController on a camera object and drives it with FrameLoop frames, setting the
 * XR device, head rotation, mouse axes, the Escape key or the menu's VR flag before a step, then
 * checking the field of view, XR state, camera rotation and the scene asked for.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.XR;
using Xunit;

/// <summary>
/// MixedVRCameraController on a camera, run through the engine stand-in's frames.
/// </summary>
public class CameraTests : SceneTest
{
    /// <summary>
    /// Camera is added before the controller, so the object already has a Camera when FrameLoop
    /// wakes the controller on the next frame.
    /// </summary>
    static GameObject MakeCamera()
    {
        GameObject camera = new GameObject("Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<MixedVRCameraController>();
        return camera;
    }

    [Fact]
    public void OnOculusTheControllerRemovesItselfBeforeDoingAnything()
    {
        // With the Oculus device loaded and Escape held, none of the controller's work may happen:
        // the field of view stays 0, the device name is unchanged and no scene is asked for.
        XRSettings.loadedDeviceName = "Oculus";
        Input.keysHeld.Add(KeyCode.Escape);
        GameObject camera = MakeCamera();
        FrameLoop.RunFrame(0.1f);
        Assert.Null(camera.GetComponent<MixedVRCameraController>());
        Assert.Equal(0f, camera.GetComponent<Camera>().fieldOfView);
        Assert.Equal("Oculus", XRSettings.loadedDeviceName);
        Assert.Null(SceneManager.sceneAskedFor);
    }

    [Fact]
    public void ElsewhereAwakeSetsTheFieldOfView()
    {
        GameObject camera = MakeCamera();
        FrameLoop.RunFrame(0.1f);
        Assert.Equal(60f, camera.GetComponent<Camera>().fieldOfView);
    }

    [Theory]
    [InlineData(true, "VR ein: True")]
    [InlineData(false, "VR aus: False")]
    public void StartLoadsCardboardAndSwitchesXRHalfASecondLaterThenRecenters(bool vr, string logged)
    {
        // XR starts in the opposite state to the menu flag, so the later switch can be seen.
        VRSceneConfig.vrEnabled = vr;
        XRSettings.enabled = !vr;
        InputTracking.headRotation = Quaternion.Euler(0, 30, 0);
        // Standard output is caught to compare the first frame's log line, and the finally puts it
        // back even if a frame throws.
        System.IO.TextWriter console = System.Console.Out;
        System.IO.StringWriter log = new System.IO.StringWriter();
        System.Console.SetOut(log);
        try
        {
            MakeCamera();
            // With 0.25 s frames, the check after the second frame, at 0.5 s, still sees the old
            // XR state and the third, at 0.75 s, the new one, half a second after Start at 0.25 s.
            FrameLoop.RunFrame(0.25f);
        }
        finally
        {
            System.Console.SetOut(console);
        }
        Assert.Equal(logged, log.ToString().Trim());
        Assert.Equal("cardboard", XRSettings.loadedDeviceName);
        FrameLoop.RunFrame(0.25f);
        Assert.Equal(!vr, XRSettings.enabled);
        FrameLoop.RunFrame(0.25f);
        Assert.Equal(vr, XRSettings.enabled);
        FrameLoop.RunFrame(0.25f);
        // After the recenter, the head's 30° turn reads back as identity.
        AssertRotation(Quaternion.identity, InputTracking.GetLocalRotation(XRNode.CenterEye));
    }

    [Fact]
    public void WithoutXRTheMouseTurnsTheCameraInTheEditorAndTheHeadOnADevice()
    {
        Application.isEditor = true;
        Input.axes["Mouse X"] = 10;
        Input.axes["Mouse Y"] = 5;
        GameObject camera = MakeCamera();
        // From 20° pitch, mouse 10 across and 5 up are expected to give pitch 15 and yaw 10.
        camera.transform.rotation = Quaternion.Euler(20, 0, 0);
        FrameLoop.RunFrame(0.1f);
        AssertRotation(Quaternion.Euler(15, 10, 0), camera.transform.rotation);

        // Off the editor, the camera's local rotation is expected to follow the tracked head
        // instead.
        Application.isEditor = false;
        InputTracking.headRotation = Quaternion.Euler(0, 30, 0);
        FrameLoop.RunFrame(0.1f);
        AssertRotation(Quaternion.Euler(0, 30, 0), camera.transform.localRotation);
    }

    [Fact]
    public void EscapeTurnsXROffWithXRAndLoadsSceneZeroWithoutOncePerPress()
    {
        // With XR on, the first Escape press only turns XR off; still holding it the next frame is
        // not a new press, so no scene is asked for.
        MakeCamera();
        XRSettings.enabled = true;
        Input.keysHeld.Add(KeyCode.Escape);
        FrameLoop.RunFrame(0.1f);
        Assert.False(XRSettings.enabled);
        FrameLoop.RunFrame(0.1f);
        Assert.Null(SceneManager.sceneAskedFor);
        // Releasing for one frame lets the next hold count as a new press, which with XR now off
        // asks for scene 0.
        Input.keysHeld.Clear();
        FrameLoop.RunFrame(0.1f);
        Input.keysHeld.Add(KeyCode.Escape);
        FrameLoop.RunFrame(0.1f);
        Assert.Equal(0, SceneManager.sceneAskedFor);
    }
}
