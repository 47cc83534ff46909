// Stand-in for the Unity engine's InputTracking: not the engine and no headset; a host or a test sets the head rotation.
namespace UnityEngine.XR
{
    /// <summary>
    /// Tracked head rotation, read relative to the rotation that was forward at the last Recenter.
    /// </summary>
    public static class InputTracking
    {
        public static Quaternion headRotation { get; set; } = Quaternion.identity;
        static Quaternion forward = Quaternion.identity;

        public static Quaternion GetLocalRotation(XRNode node)
        {
            return Quaternion.Inverse(forward) * headRotation;
        }

        public static void Recenter()
        {
            forward = headRotation;
        }
    }
}
