// Stand-in for the Unity engine's PlayerPrefs: not the engine; kept in memory only.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Saved int preferences by key.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return ints.TryGetValue(key, out int value) ? value : defaultValue;
        }
    }
}
