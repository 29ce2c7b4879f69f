using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One part slot of a PC: its slot index, whether PCRestrictions lets it be used, and the group of
/// extra slots a tap on it shows or hides.
/// </summary>
public class SlotInfo : MonoBehaviour
{
    public int SlotIndex;
    public bool interactable;
    public GameObject AdditionalSlots;

    public void RefreshSlotStatus()
    {
        GetComponent<Button>().interactable = interactable;
    }
}
