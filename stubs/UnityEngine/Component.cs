// Stand-in for the Unity engine's Component: not the engine, only what the show's scripts call.
namespace UnityEngine
{
    /// <summary>
    /// A part of a GameObject; reaches its object, its transform and its sibling components.
    /// </summary>
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }
}
