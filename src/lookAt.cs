using UnityEngine;

/// <summary>
/// The camera's aim; warpFov turns it off while the player is disembarked.
/// </summary>
public class lookAt : MonoBehaviour {
}
