// Stand-in for the Unity engine's MonoBehaviour: not the engine, only what the show's scripts call.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// A script component; FrameLoop calls its Awake, Start and Update and resumes its coroutines.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine)
        {
            FrameLoop.StartCoroutine(this, routine);
        }

        public void StartCoroutine(string methodName)
        {
            StartCoroutine((IEnumerator)Find(methodName).Invoke(this, null));
        }

        internal MethodInfo Find(string methodName)
        {
            return GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, System.Type.EmptyTypes);
        }
    }
}
