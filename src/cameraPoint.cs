using UnityEngine;

/// <summary>
/// A viewpoint that warpFov pins the camera to while the player is disembarked.
/// </summary>
public class cameraPoint : MonoBehaviour {
}
