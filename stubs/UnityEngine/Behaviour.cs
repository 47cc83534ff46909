// Stand-in for the Unity engine's Behaviour: not the engine, only what the show's scripts call.
namespace UnityEngine
{
    /// <summary>
    /// A component that can be switched on and off.
    /// </summary>
    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }
}
