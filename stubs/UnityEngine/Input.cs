// Stand-in for the Unity engine's Input: not the engine and no device; it answers what a host or a test has set.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Axis values and held keys, as set by the host or a test; an axis never set reads 0.
    /// </summary>
    public static class Input
    {
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();

        public static float GetAxis(string axisName)
        {
            return axes.TryGetValue(axisName, out float value) ? value : 0f;
        }

        public static bool GetKey(KeyCode key)
        {
            return keysHeld.Contains(key);
        }
    }
}
