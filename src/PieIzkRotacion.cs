using UnityEngine;

/// <summary>
/// Eases the left ankle towards a fixed Euler target (default 0, 90, -90) each frame.
/// </summary>
public class PieIzkRotacion : MonoBehaviour
{
   public GameObject tobilloIzkierdo;
    public int X = 0;
   public float Y = 90;
   public float Z = -90;
    void Update()
    {
        // Slerp starts from the ankle's rotation, with a factor of deltaTime times 5.
        Quaternion TargetRotation = Quaternion.Euler(X, Y, Z);

        // Dampen towards the target rotation
        tobilloIzkierdo.transform.rotation = Quaternion.Slerp(tobilloIzkierdo.transform.rotation, TargetRotation, Time.deltaTime * 5.0f);
    }
}
