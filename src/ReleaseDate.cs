using UnityEngine;

/// <summary>
/// Release date of a part prefab, split into its year, month and day.
/// </summary>
public class ReleaseDate : MonoBehaviour
{
    public int year;
    public int month;
    public int day;
}
