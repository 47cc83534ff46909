using UnityEngine;

/// <summary>
/// Level loader component that MixedVRCameraController keeps a reference to.
/// </summary>
public class LoadLevel : MonoBehaviour
{
}
