using UnityEngine;

/// <summary>
/// Eases the right ankle towards a fixed Euler target (default 180, -90, -90) each frame.
/// </summary>
public class PieDerRotacion : MonoBehaviour
{
    public GameObject tobilloDerecho;
    public int X = 180;
   public float Y = -90;
   public float Z = -90;
    void Update()
    {
        // Slerp starts from the ankle's rotation, with a factor of deltaTime times 5.
        Quaternion TargetRotation = Quaternion.Euler(X, Y, Z);

        // Dampen towards the target rotation
        tobilloDerecho.transform.rotation = Quaternion.Slerp(tobilloDerecho.transform.rotation, TargetRotation, Time.deltaTime * 5.0f);
    }
}
