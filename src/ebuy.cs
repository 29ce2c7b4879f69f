using UnityEngine;

/// <summary>
/// Marks an e-shop slot; spawnParts looks it up on each slot it makes.
/// </summary>
public class ebuy : MonoBehaviour
{
}
