// Stand-in for the Unity engine's Debug: not the engine; the log goes to standard output.
namespace UnityEngine
{
    /// <summary>
    /// Writes log lines.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }
}
