using UnityEngine;

/// <summary>
/// The bitcoin icon's animation; the scripts only hold a reference to it.
/// </summary>
public class MoveScale : MonoBehaviour
{
}
