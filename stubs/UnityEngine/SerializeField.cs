// Stand-in for the Unity engine's SerializeField: not the engine; a marker with nothing that reads it here.
namespace UnityEngine
{
    /// <summary>
    /// Marks a private field that the scene saves.
    /// </summary>
    public class SerializeField : System.Attribute
    {
    }
}
