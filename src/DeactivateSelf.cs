using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps its object shown only while its Image has a sprite to show.
/// </summary>
public class DeactivateSelf : MonoBehaviour
{
    public void Recheck()
    {
        gameObject.SetActive(GetComponent<Image>().sprite != null);
    }
}
