// Stand-in for the Unity engine's Object: not the engine, only what the show's scripts call.
namespace UnityEngine
{
    /// <summary>
    /// Base of everything the engine stand-in holds; Destroy takes a component off its object at once.
    /// </summary>
    public class Object
    {
        internal bool destroyed;

        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
            }
        }
    }
}
