// Stand-in for the Unity engine's Camera: not the engine and no renderer, only what the show's scripts call.
namespace UnityEngine
{
    /// <summary>
    /// The camera component; nothing is drawn, so ResetAspect has no screen to take the aspect from.
    /// </summary>
    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; }

        public void ResetAspect()
        {
        }
    }
}
