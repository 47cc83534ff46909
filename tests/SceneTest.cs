/*
 * Common base for the show tests: the constructor resets shared engine state to its defaults, and
 * two helpers compare rotations and positions within a tolerance.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.XR;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: each starts from a new scene and the engine's shared state at its defaults.
/// </summary>
public abstract class SceneTest
{
    /// <summary>
    /// These values are static, so without this reset one test's state would carry into the next.
    /// </summary>
    protected SceneTest()
    {
        FrameLoop.Clear();
        VRSceneConfig.vrEnabled = false;
        VRSceneConfig.startScene = "";
        XRSettings.enabled = false;
        XRSettings.loadedDeviceName = "";
        InputTracking.headRotation = Quaternion.identity;
        InputTracking.Recenter();
        Input.axes.Clear();
        Input.keysHeld.Clear();
        Application.isEditor = false;
        SceneManager.sceneAskedFor = null;
    }

    protected static void AssertRotation(Quaternion expected, Quaternion actual)
    {
        // q and -q are the same rotation, so the absolute dot product is checked: equal
        // quaternions give 1, a negated one gives -1, and both pass.
        float dot = expected.x * actual.x + expected.y * actual.y + expected.z * actual.z + expected.w * actual.w;
        Assert.InRange(System.Math.Abs(dot), 0.9999f, 1.0001f);
    }

    protected static void AssertPosition(float x, float y, float z, Vector3 actual, float tolerance = 0.001f)
    {
        Assert.InRange(actual.x, x - tolerance, x + tolerance);
        Assert.InRange(actual.y, y - tolerance, y + tolerance);
        Assert.InRange(actual.z, z - tolerance, z + tolerance);
    }
}
