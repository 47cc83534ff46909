// Stand-in for the Unity engine's XRNode: not the engine, only the node the show's scripts name.
namespace UnityEngine.XR
{
    /// <summary>
    /// Tracked points of an XR device.
    /// </summary>
    public enum XRNode
    {
        CenterEye
    }
}
