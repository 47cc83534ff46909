// Stand-in for the Unity engine's Application: not the engine; a host or a test says whether it runs in the editor.
namespace UnityEngine
{
    /// <summary>
    /// Where the program runs.
    /// </summary>
    public static class Application
    {
        public static bool isEditor { get; set; }
    }
}
