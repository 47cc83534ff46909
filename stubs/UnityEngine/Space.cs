// Stand-in for the Unity engine's Space: not the engine, only what the show's scripts name.
namespace UnityEngine
{
    /// <summary>
    /// Whether Transform.Rotate turns about the world's axes or the object's own.
    /// </summary>
    public enum Space
    {
        World,
        Self
    }
}
