// Stand-in for the Unity engine's TextMesh: not the engine, only what the show's scripts call.
namespace UnityEngine
{
    /// <summary>
    /// A text shown in the scene.
    /// </summary>
    public class TextMesh : Component
    {
        public string text { get; set; }
    }
}
