/*
 * Decides which inventory items can go into the selected PC by setting each item's insertable
 * flag, then has every button refresh its look. The rules run in order and later ones overwrite
 * earlier ones. All items start insertable. With a motherboard in slot 2, RAM must match its DIMM
 * type and CPUs its socket. Without a motherboard, only types 2, 4 and 7 stay insertable. Without
 * a case in slot 6, only types 6 and 7 stay insertable. Inventory calls Recheck after every change
 * to the slots or the inventory.
 */
using System.Collections.Generic;
using UnityEngine;

public class InventoryRestrictions : MonoBehaviour
{
    public Inventory InventoryScript;
    List<GameObject> ItemButtons;
    /// <summary>
    /// With selectedPC at -1 no rule runs and only the button looks are refreshed.
    /// </summary>
    public void Recheck(int selectedPC)
    {
        if (selectedPC != -1)
        {
            //Set all insertable in inventory
            for (int i = 0; i < AllItems.instance.ItemsInInventory.Count; i++)
            {
                for (int j = 0; j < AllItems.instance.ItemsInInventory[i].Count; j++)
                {
                    // ItemsInInventory supplies the indices and ItemButtons is read at those
                    // indices, so each ItemButtons[i] needs at least as many buttons as
                    // ItemsInInventory[i] has items.
                    InventoryScript.ItemButtons[i][j].transform.GetChild(1).GetComponent<ItemFrame>().item.insertable = true;
                }
            }

            if (AllItems.instance.ItemsInSlots[selectedPC][2] != null && AllItems.instance.ItemsInSlots[selectedPC][2].type != -1)
            {
                // Slot 2 is read as the motherboard, and its item must be a MOBO for this cast to
                // succeed.
                MOBO mobo = (MOBO)AllItems.instance.ItemsInSlots[selectedPC][2];
                for (int i = 0; i < InventoryScript.ItemButtons.Count; i++)
                {
                    for (int j = 0; j < InventoryScript.ItemButtons[i].Count; j++)
                    {
                        Item item = InventoryScript.ItemButtons[i][j].transform.GetChild(1).GetComponent<ItemFrame>().item;
                        // Only RAM and CPUs are restricted by the board. Every other type keeps
                        // the true set by the first pass.
                        switch (item.type)
                        {
                            case Item.RAM:
                                RAM ram = (RAM)item;
                                if (mobo.DIMMType == ram.Type)
                                {
                                    item.insertable = true;
                                }
                                else
                                {
                                    item.insertable = false;
                                }
                                break;
                            case Item.CPU:
                                CPU cpu = (CPU)item;
                                bool b = false;
                                // Besides an exact match, four socket pairs are accepted: an AM2
                                // CPU on an AM2+ board, an AM2+ CPU on an AM2 board, and an AM3
                                // CPU on an AM2+ or AM3+ board.
                                if (cpu.Socket == "AM2" && mobo.CPUSocket == "AM2+")
                                {
                                    b = true;
                                }
                                else if (cpu.Socket == "AM2+" && mobo.CPUSocket == "AM2")
                                {
                                    b = true;
                                }
                                else if (cpu.Socket == "AM3" && mobo.CPUSocket == "AM2+")
                                {
                                    b = true;
                                }
                                else if (cpu.Socket == "AM3" && mobo.CPUSocket == "AM3+")
                                {
                                    b = true;
                                }
                                else
                                {
                                    b = false;
                                }
                                if (b)
                                {
                                    item.insertable = true;
                                }
                                else
                                {
                                    if (mobo.CPUSocket == cpu.Socket)
                                    {
                                        item.insertable = true;
                                    }
                                    else item.insertable = false;
                                }
                                break;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < InventoryScript.ItemButtons.Count; i++)
                {
                    for (int j = 0; j < InventoryScript.ItemButtons[i].Count; j++)
                    {
                        // Without a motherboard, only types 2, 4 and 7 remain insertable.
                        if (i != 2 && i != 4 && i != 7)
                        {
                            InventoryScript.ItemButtons[i][j].transform.GetChild(1).GetComponent<ItemFrame>().item.insertable = false;
                        }
                        else
                        {
                            InventoryScript.ItemButtons[i][j].transform.GetChild(1).GetComponent<ItemFrame>().item.insertable = true;
                        }
                    }
                }
            }
            // The case check runs last, so it overrides the earlier passes. With neither a board
            // nor a case, type 2 is first set true and then set false here.
            if (AllItems.instance.ItemsInSlots[selectedPC][6] == null || AllItems.instance.ItemsInSlots[selectedPC][6].type == -1)
            {
                for (int i = 0; i < InventoryScript.ItemButtons.Count; i++)
                {
                    for (int j = 0; j < InventoryScript.ItemButtons[i].Count; j++)
                    {
                        if (i != 6 && i != 7)
                        {
                            InventoryScript.ItemButtons[i][j].transform.GetChild(1).GetComponent<ItemFrame>().item.insertable = false;
                        }
                        else
                        {
                            InventoryScript.ItemButtons[i][j].transform.GetChild(1).GetComponent<ItemFrame>().item.insertable = true;
                        }
                    }
                }
            }
        }
        {
            //Set disabled parts transparent
            for (int i = 0; i < InventoryScript.ItemButtons.Count; i++)
            {
                // This pass runs even when selectedPC is -1, so every button's look is refreshed
                // on each call.
                for (int j = 0; j < InventoryScript.ItemButtons[i].Count; j++)
                {
                    InventoryScript.ItemButtons[i][j].GetComponent<ItemBox>().Recheck();
                }
            }
        }
    }

    /// <summary>
    /// Returns true only when the two sockets are equal. It has none of the socket pairs that
    /// Recheck accepts.
    /// </summary>
    bool CheckIfCPUInsertable(CPU cpu, MOBO mobo)
    {
        bool b = false;
        if (cpu.Socket == mobo.CPUSocket)
        {
            b = true;
        }
        return b;
    }
}
