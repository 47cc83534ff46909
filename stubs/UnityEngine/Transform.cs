// Stand-in for the Unity engine's Transform: not the engine, only what the show's scripts call.
namespace UnityEngine
{
    /// <summary>
    /// Position, rotation and scale of a GameObject; there are no parents, so local rotation is rotation.
    /// </summary>
    public class Transform
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Quaternion localRotation { get => rotation; set => rotation = value; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
        {
            Quaternion turn = Quaternion.Euler(xAngle, yAngle, zAngle);
            rotation = relativeTo == Space.World ? turn * rotation : rotation * turn;
        }
    }
}
