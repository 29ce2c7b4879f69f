/*
 * Decides which build slots the player may use, based on what slot 6 and slot 2 hold, and how many
 * extra RAM slots to show. The item in slot 2 is cast to MOBO. Recheck runs at Start and is public
 * so it can run again. It sets every interactable flag first and calls RefreshSlotStatus last, so
 * each slot refreshes with its final flag.
 */
using UnityEngine;

public class PCRestrictions : MonoBehaviour
{
    public SlotInfo[] SlotsInfo;
    public GameObject[] AdditionalRAMSlots;

    void Start()
    {
        Recheck();
    }

    public void Recheck()
    {
        foreach (SlotInfo slot in SlotsInfo)
        {
            slot.interactable = false;
        }

        // Slot 6 is always usable; while it is empty, every other slot stays locked.
        SlotsInfo[6].interactable = true;

        if (SlotsInfo[6].transform.GetChild(0).GetComponent<ItemFrame>().item != null)
        {
            SlotsInfo[4].interactable = true;
            SlotsInfo[3].interactable = true;
            SlotsInfo[2].interactable = true;
            SlotsInfo[12].interactable = true;

            if (SlotsInfo[2].transform.GetChild(0).GetComponent<ItemFrame>().item != null)
            {

                foreach (SlotInfo slot in SlotsInfo)
                {
                    slot.interactable = true;
                }

                // Once slot 2 holds an item, slot 6 is locked. Slot 2 is also locked if any slot
                // other than 6 and 2 holds an item.
                SlotsInfo[6].interactable = false;
                
                for (int i = 0; i < SlotsInfo.Length; i++)
                {
                    if (SlotsInfo[i].transform.GetChild(0).GetComponent<ItemFrame>().item != null && i != 6 && i != 2)
                    {
                        SlotsInfo[2].interactable = false;
                        break;
                    }
                }

                MOBO mobo = (MOBO)SlotsInfo[2].transform.GetChild(0).GetComponent<ItemFrame>().item;
               
                foreach (GameObject ramslot in AdditionalRAMSlots)
                {
                    ramslot.SetActive(false);
                }
                // DIMMs 4 shows AdditionalRAMSlots 0 to 2. The array needs at least DIMMs - 1
                // entries, and DIMMs below 2 shows none.
                for (int i = 0; i < mobo.DIMMs - 1; i++)
                {
                    AdditionalRAMSlots[i].SetActive(true);
                }
            }
            else
            {
                foreach (GameObject ramslot in AdditionalRAMSlots)
                {
                    ramslot.SetActive(false);
                }
            }
        }

        for (int i = 0; i < SlotsInfo.Length; i++)
        {
            SlotsInfo[i].RefreshSlotStatus();
        }
    }
}
