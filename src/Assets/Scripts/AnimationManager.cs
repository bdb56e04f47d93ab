using UnityEngine;

/// <summary>
/// Has no members, so adding it to an object changes nothing.
/// </summary>
public class AnimationManager : MonoBehaviour
{
}
