// Stand-in for the Unity engine's UI namespace: not the engine; the show's scripts import it and use none of it.
namespace UnityEngine.UI
{
}
