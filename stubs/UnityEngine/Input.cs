// Stand-in for the Unity engine's Input: not the engine and no device; it answers what a host or a test has set.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Axis values and held keys, as set by the host or a test; an axis never set reads 0. A key is down in
    /// the frame where it is held and was not held as the frame before ended.
    /// </summary>
    public static class Input
    {
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> keysHeldLastFrame = new HashSet<KeyCode>();

        public static float GetAxis(string axisName)
        {
            return axes.TryGetValue(axisName, out float value) ? value : 0f;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keysHeld.Contains(key) && !keysHeldLastFrame.Contains(key);
        }
    }
}
