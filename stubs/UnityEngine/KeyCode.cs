// Stand-in for the Unity engine's KeyCode: not the engine, only the keys the show's scripts name.
namespace UnityEngine
{
    /// <summary>
    /// Keys that Input.GetKeyDown can be asked about.
    /// </summary>
    public enum KeyCode
    {
        Escape
    }
}
