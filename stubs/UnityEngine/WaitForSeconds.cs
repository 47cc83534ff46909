// Stand-in for the Unity engine's WaitForSeconds: not the engine, only what the show's scripts call.
namespace UnityEngine
{
    /// <summary>
    /// Yielded by a coroutine to resume once the given seconds of game time have passed.
    /// </summary>
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
