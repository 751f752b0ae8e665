using UnityEngine;

/// <summary>
/// Swipe input node the boot adds to the SDK object; no script reads it.
/// </summary>
public class SwipeTouchController : MonoBehaviour
{
}
