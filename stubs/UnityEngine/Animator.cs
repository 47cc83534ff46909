// Stand-in for the Unity engine's Animator: not the engine, only the parameters the show's scripts set.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Holds an animation controller's bool parameters.
    /// </summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }
    }
}
