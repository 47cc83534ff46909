// Stand-in for the Unity engine's HeaderAttribute: not the engine; an inspector label with no inspector here.
namespace UnityEngine
{
    /// <summary>
    /// Labels a group of fields in the inspector.
    /// </summary>
    public class HeaderAttribute : System.Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }
}
