// Stand-in for the Unity engine's RequireComponent: not the engine; the host adds the component named.
namespace UnityEngine
{
    /// <summary>
    /// Names a component that the script's object must also have.
    /// </summary>
    public class RequireComponent : System.Attribute
    {
        public RequireComponent(System.Type requiredComponent)
        {
        }
    }
}
