/*
 * Keeps the on-screen picture of three PCs, chosen by PCID 0, 1 or 2, in step with items placed in
 * or removed from their slots. AddedPartToPC first picks that PC's variant arrays. For slots 0, 1,
 * 3, 5 and 7 to 11 it then swaps the parts-array entry at the slot's index for a variant chosen
 * from an item AllItems already lists in slot 2 or 6 of that PC. Last, it shows that entry and
 * sets its sprite. RemovedPartFromPC hides whatever the last add put at that index, or resets the
 * case and skin images.
 */
using UnityEngine;
using UnityEngine.UI;

public class RepresentPC : MonoBehaviour
{
    /// <summary>
    /// Sprite put back on element 12 when the item in slot 6 is removed.
    /// </summary>
    public Sprite EmptyCase;
    /// <summary>
    /// Image objects for each PC, indexed by slot number for slots 0 to 11. Element 12 shows the
    /// slot 6 item's sprite, 13 its spriteFront, 14 its spritePanel, and 15 the slot 12 item's
    /// sprite, so each array needs at least 16 entries. Entries 0, 1, 3, 5 and 7 to 11 are
    /// overwritten by AddedPartToPC with variant objects, so after an add they no longer point at
    /// the objects first assigned.
    /// </summary>
    public GameObject[] PCOneParts;
    public GameObject[] PCTwoParts;
    public GameObject[] PCThreeParts;

    /// <summary>
    /// Variants for PC one, picked by the index of the item in slot 2. The lookups below reach CPU
    /// entry 9, socket entry 4, RAM group 3 and GPU entry 1, so the arrays need at least 10, 5, 4
    /// and 2 entries. Each RAM group needs at least six children.
    /// </summary>
    public GameObject[] InsertedCPUs1;
    public GameObject[] InsertedSockets1;
    public GameObject[] InsertedRAMs1;
    public GameObject[] InsertedGPUs1;

    /// <summary>
    /// Same layout for PC two.
    /// </summary>
    public GameObject[] InsertedCPUs2;
    public GameObject[] InsertedSockets2;
    public GameObject[] InsertedRAMs2;
    public GameObject[] InsertedGPUs2;

    /// <summary>
    /// Same layout for PC three.
    /// </summary>
    public GameObject[] InsertedCPUs3;
    public GameObject[] InsertedSockets3;
    public GameObject[] InsertedRAMs3;
    public GameObject[] InsertedGPUs3;

    /// <summary>
    /// DATA variants for each PC, picked by the index of the item in slot 6 minus one. Index 1
    /// selects entry 0, so each array must be at least as long as the largest such index.
    /// </summary>
    public GameObject[] InsertedDATAs1;
    public GameObject[] InsertedDATAs2;
    public GameObject[] InsertedDATAs3;

    public GameObject[] CaseSKINs;

    GameObject[] RAMSlot;

    /// <summary>
    /// Updates PC PCID's picture after Part is placed in slot. Part must fit the slot's cast or the
    /// cast throws InvalidCastException: PCCASE for slot 6, RAM for 1 and 7 to 11, DATA for 3, GPU
    /// for 0, SKIN for 12. The lookups read AllItems.instance.ItemsInSlots, so slot 2 must already
    /// hold an item when slots 0, 1, 5 or 7 to 11 are filled, and slot 6 must hold one when slot 3
    /// is filled.
    /// </summary>
    public void AddedPartToPC(Item Part, int slot, int PCID)
    {

        // Defaults to PC one's arrays; the switch below keeps them for PCID 0 and replaces them
        // for 1 and 2.
        GameObject[] InsertedCPUs = InsertedCPUs1;
        GameObject[] InsertedSockets = InsertedSockets1;
        GameObject[] InsertedRAMs = InsertedRAMs1;
        GameObject[] InsertedGPUs = InsertedGPUs1;
        GameObject[] InsertedDATAs = InsertedDATAs1;

        // Slot 6 fills the three case images at elements 12 to 14 instead of element 6, and the
        // final switch leaves element 6 alone.
        if (slot == 6)
        {
            // Each DeactivateSelf Recheck is called only after its element's sprite has been
            // assigned.
            PCCASE Case = (PCCASE)Part;
            switch (PCID)
            {
                case 0:
                    PCOneParts[12].GetComponent<Image>().sprite = Part.sprite;
                    PCOneParts[13].GetComponent<Image>().sprite = Case.spriteFront;
                    PCOneParts[13].GetComponent<DeactivateSelf>().Recheck();
                    PCOneParts[14].GetComponent<Image>().sprite = Case.spritePanel;
                    PCOneParts[14].GetComponent<DeactivateSelf>().Recheck();
                    break;
                case 1:
                    PCTwoParts[12].GetComponent<Image>().sprite = Part.sprite;
                    PCTwoParts[13].GetComponent<Image>().sprite = Case.spriteFront;
                    PCTwoParts[14].GetComponent<Image>().sprite = Case.spritePanel;
                    PCTwoParts[13].GetComponent<DeactivateSelf>().Recheck();
                    PCTwoParts[14].GetComponent<DeactivateSelf>().Recheck();
                    break;
                case 2:
                    PCThreeParts[12].GetComponent<Image>().sprite = Part.sprite;
                    PCThreeParts[13].GetComponent<Image>().sprite = Case.spriteFront;
                    PCThreeParts[14].GetComponent<Image>().sprite = Case.spritePanel;
                    PCThreeParts[13].GetComponent<DeactivateSelf>().Recheck();
                    PCThreeParts[14].GetComponent<DeactivateSelf>().Recheck();
                    break;
            }
        }

        switch (PCID)
        {
            case 0:
                InsertedCPUs = InsertedCPUs1;
                InsertedSockets = InsertedSockets1;
                InsertedRAMs = InsertedRAMs1;
                InsertedGPUs = InsertedGPUs1;
                InsertedDATAs = InsertedDATAs1;
                break;
            case 1:
                InsertedCPUs = InsertedCPUs2;
                InsertedSockets = InsertedSockets2;
                InsertedRAMs = InsertedRAMs2;
                InsertedGPUs = InsertedGPUs2;
                InsertedDATAs = InsertedDATAs2;
                break;
            case 2:
                InsertedCPUs = InsertedCPUs3;
                InsertedSockets = InsertedSockets3;
                InsertedRAMs = InsertedRAMs3;
                InsertedGPUs = InsertedGPUs3;
                InsertedDATAs = InsertedDATAs3;
                break;
        }

        // Picks a CPU variant and socket from the index of the item in slot 2. For example, index
        // 2 gives which 8 and socket 3, so InsertedCPUs[8] becomes element 5 and
        // InsertedSockets[3] is shown. Indices 27 to 42 and 44 leave socket at 100, which the
        // checks below treat as no socket to show. An index outside 1 to 45 leaves which 0 and
        // socket 100.
        if (slot == 5)
        {
            int which = 0;
            int socket = 100;
            switch (AllItems.instance.ItemsInSlots[PCID][2].index)
            {
                case 1: which = 6; socket = 1; break;
                case 2: which = 8; socket = 3; break;
                case 3: which = 6; socket = 1; break;
                case 4: which = 7; socket = 2; break;
                case 5: which = 5; socket = 0; break;
                case 6: which = 6; socket = 1; break;
                case 7: which = 9; socket = 4; break;
                case 8: which = 7; socket = 2; break;
                case 9: which = 6; socket = 1; break;
                    
                case 10: which = 9; socket = 4; break;
                case 11: which = 7; socket = 2; break;
                case 12: which = 6; socket = 1; break;

                case 13: which = 5; socket = 0; break;
                case 14: which = 6; socket = 1; break;
                case 15: which = 6; socket = 1; break;
                case 16: which = 6; socket = 1; break;
                case 17: which = 6; socket = 1; break;
                case 18: which = 8; socket = 3; break;
                case 19: which = 6; socket = 1; break;
                case 20: which = 6; socket = 1; break;
                case 21: which = 9; socket = 4; break;
                case 22: which = 5; socket = 0; break;
                case 23: which = 9; socket = 4; break;
                case 24: which = 9; socket = 4; break;
                case 25: which = 9; socket = 4; break;
                case 26: which = 9; socket = 4; break;
                case 27: which = 0; break;
                case 28: which = 0; break;
                case 29: which = 0; break;
                case 30: which = 2; break;
                case 31: which = 0; break;
                case 32: which = 2; break;
                case 33: which = 1; break;
                case 34: which = 2; break;
                case 35: which = 0; break;
                case 36: which = 0; break;
                case 37: which = 0; break;
                case 38: which = 3; break;
                case 39: which = 0; break;
                case 40: which = 3; break;
                case 41: which = 2; break;
                case 42: which = 3; break;
                case 43: which = 6; socket = 1; break;
                case 44: which = 3; break;
                case 45: which = 9; socket = 4; break;
            }
            // The chosen CPU object only takes element 5's place here; the final switch shows it
            // and gives it Part's sprite. The socket object is shown at once.
            switch (PCID)
            {
                case 0:
                    PCOneParts[5] = InsertedCPUs[which];
                    if (socket != 100) { InsertedSockets[socket].SetActive(true); }
                    break;
                case 1:
                    PCTwoParts[5] = InsertedCPUs[which];
                    if (socket != 100) { InsertedSockets[socket].SetActive(true); }
                    break;
                case 2:
                    PCThreeParts[5] = InsertedCPUs[which];
                    if (socket != 100) { InsertedSockets[socket].SetActive(true); }
                    break;
            }
        }

        // All six RAM slots share one lookup: the index of the item in slot 2 picks a group in
        // InsertedRAMs. That group's children 0 to 5 become elements 1, 7, 8, 9, 10 and 11, so
        // every RAM slot of the PC is remapped together, not just the one being filled. For
        // example, index 4 gives which 2, so element 1 becomes the first child of InsertedRAMs[2].
        if (slot == 1 || slot == 7 || slot == 8 || slot == 9 || slot == 10 || slot == 11)
        {
            int which = 0;
            switch (AllItems.instance.ItemsInSlots[PCID][2].index)
            {
                case 1: which = 1; break;
                case 2: which = 3; break;
                case 3: which = 1; break;
                case 4: which = 2; break;
                case 5: which = 0; break;
                case 6: which = 1; break;
                case 7: which = 1; break;
                case 8: which = 2; break;
                case 9: which = 1; break;
                case 10: which = 1; break;
                case 11: which = 2; break;
                case 12: which = 1; break;
                case 13: which = 0; break;
                case 14: which = 1; break;
                case 15: which = 1; break;
                case 16: which = 1; break;
                case 17: which = 1; break;
                case 18: which = 3; break;
                case 19: which = 1; break;
                case 20: which = 1; break;
                case 21: which = 1; break;
                case 22: which = 0; break;
                case 23: which = 1; break;
                case 24: which = 1; break;
                case 25: which = 1; break;
                case 26: which = 1; break;
                case 27: which = 2; break;
                case 28: which = 3; break;
                case 29: which = 2; break;
                case 30: which = 3; break;
                case 31: which = 2; break;
                case 32: which = 3; break;
                case 33: which = 0; break;
                case 34: which = 1; break;
                case 35: which = 3; break;
                case 36: which = 2; break;
                case 37: which = 3; break;
                case 38: which = 1; break;
                case 39: which = 3; break;
                case 40: which = 1; break;
                case 41: which = 3; break;
                case 42: which = 1; break;
                case 43: which = 1; break;
                case 44: which = 1; break;
                case 45: which = 1; break;
            }
            switch (PCID)
            {
                case 0:
                    // Children are read by position, so each RAM group's child order must follow
                    // slots 1, 7, 8, 9, 10 and 11.
                    PCOneParts[1] = InsertedRAMs[which].transform.GetChild(0).gameObject;
                    PCOneParts[7] = InsertedRAMs[which].transform.GetChild(1).gameObject;
                    PCOneParts[8] = InsertedRAMs[which].transform.GetChild(2).gameObject;
                    PCOneParts[9] = InsertedRAMs[which].transform.GetChild(3).gameObject;
                    PCOneParts[10] = InsertedRAMs[which].transform.GetChild(4).gameObject;
                    PCOneParts[11] = InsertedRAMs[which].transform.GetChild(5).gameObject;
                    break;
                case 1:
                    PCTwoParts[1] = InsertedRAMs[which].transform.GetChild(0).gameObject;
                    PCTwoParts[7] = InsertedRAMs[which].transform.GetChild(1).gameObject;
                    PCTwoParts[8] = InsertedRAMs[which].transform.GetChild(2).gameObject;
                    PCTwoParts[9] = InsertedRAMs[which].transform.GetChild(3).gameObject;
                    PCTwoParts[10] = InsertedRAMs[which].transform.GetChild(4).gameObject;
                    PCTwoParts[11] = InsertedRAMs[which].transform.GetChild(5).gameObject;
                    break;
                case 2:
                    PCThreeParts[1] = InsertedRAMs[which].transform.GetChild(0).gameObject;
                    PCThreeParts[7] = InsertedRAMs[which].transform.GetChild(1).gameObject;
                    PCThreeParts[8] = InsertedRAMs[which].transform.GetChild(2).gameObject;
                    PCThreeParts[9] = InsertedRAMs[which].transform.GetChild(3).gameObject;
                    PCThreeParts[10] = InsertedRAMs[which].transform.GetChild(4).gameObject;
                    PCThreeParts[11] = InsertedRAMs[which].transform.GetChild(5).gameObject;
                    break;
            }
        }

        // Only indices 5, 13, 22 and 33 pick GPU variant 0; every other index from 1 to 45 picks
        // variant 1. An index outside that range keeps which at 0.
        if (slot == 0)
        {
            int which = 0;
            switch (AllItems.instance.ItemsInSlots[PCID][2].index)
            {
                case 1: which = 1; break;
                case 2: which = 1; break;
                case 3: which = 1; break;
                case 4: which = 1; break;
                case 5: which = 0; break;
                case 6: which = 1; break;
                case 7: which = 1; break;
                case 8: which = 1; break;
                case 9: which = 1; break;
                case 10: which = 1; break;
                case 11: which = 1; break;
                case 12: which = 1; break;
                case 13: which = 0; break;
                case 14: which = 1; break;
                case 15: which = 1; break;
                case 16: which = 1; break;
                case 17: which = 1; break;
                case 18: which = 1; break;
                case 19: which = 1; break;
                case 20: which = 1; break;
                case 21: which = 1; break;
                case 22: which = 0; break;
                case 23: which = 1; break;
                case 24: which = 1; break;
                case 25: which = 1; break;
                case 26: which = 1; break;
                case 27: which = 1; break;
                case 28: which = 1; break;
                case 29: which = 1; break;
                case 30: which = 1; break;
                case 31: which = 1; break;
                case 32: which = 1; break;
                case 33: which = 0; break;
                case 34: which = 1; break;
                case 35: which = 1; break;
                case 36: which = 1; break;
                case 37: which = 1; break;
                case 38: which = 1; break;
                case 39: which = 1; break;
                case 40: which = 1; break;
                case 41: which = 1; break;
                case 42: which = 1; break;
                case 43: which = 1; break;
                case 44: which = 1; break;
                case 45: which = 1; break;
            }
            switch (PCID)
            {
                case 0:
                    PCOneParts[0] = InsertedGPUs[which];
                    break;
                case 1:
                    PCTwoParts[0] = InsertedGPUs[which];
                    break;
                case 2:
                    PCThreeParts[0] = InsertedGPUs[which];
                    break;
            }
        }

        // The DATA variant is chosen from the item in slot 6, not slot 2. Index 1 maps to entry 0,
        // so an index of 0 would read entry -1 and throw IndexOutOfRangeException.
        if (slot == 3)
        {
            int which = AllItems.instance.ItemsInSlots[PCID][6].index;
            switch (PCID)
            {
                case 0:
                    PCOneParts[3] = InsertedDATAs[which - 1];
                    break;
                case 1:
                    PCTwoParts[3] = InsertedDATAs[which - 1];
                    break;
                case 2:
                    PCThreeParts[3] = InsertedDATAs[which - 1];
                    break;
            }
        }

        // Final step for every slot: shows the parts-array entry for the slot, which may now be
        // the variant chosen above, then sets its sprite. Slot 6 is skipped for showing because
        // its images were handled at the top. For slot 12 the SetActive call shows element 12, the
        // case image, while the skin sprite goes to element 15.
        switch (PCID)
        {
            case 0:

                if (slot != 6)
                {
                    PCOneParts[slot].SetActive(true);
                }

                // Slots 2, 4 and 5 use the item's own sprite; the RAM, DATA and GPU slots use the
                // cast part's OtherViewSprite.
                if (slot == 2 || slot == 4 || slot == 5)
                {
                    PCOneParts[slot].GetComponent<Image>().sprite = Part.sprite;
                }
                else if (slot == 1 || slot == 7 || slot == 8 || slot == 9 || slot == 10 || slot == 11)
                {
                    RAM ram = (RAM)Part;
                    PCOneParts[slot].GetComponent<Image>().sprite = ram.OtherViewSprite;
                }
                else if (slot == 3)
                {
                    DATA data = (DATA)Part;
                    PCOneParts[slot].GetComponent<Image>().sprite = data.OtherViewSprite;
                }
                else if (slot == 0)
                {
                    GPU gpu = (GPU)Part;
                    PCOneParts[slot].GetComponent<Image>().sprite = gpu.OtherViewSprite;
                }
                else if (slot == 12)
                {
                    Debug.Log("opaapa skinas");
                    SKIN skin = (SKIN)Part;
                    PCOneParts[15].GetComponent<Image>().sprite = skin.sprite;
                    PCOneParts[15].GetComponent<Image>().enabled = true;
                }

                break;
            // PC two repeats PC one's steps on PCTwoParts.
            case 1:

                if (slot != 6)
                {
                    PCTwoParts[slot].SetActive(true);
                }

                if (slot == 2 || slot == 4 || slot == 5)
                {
                    PCTwoParts[slot].GetComponent<Image>().sprite = Part.sprite;
                }
                else if (slot == 1 || slot == 7 || slot == 8 || slot == 9 || slot == 10 || slot == 11)
                {
                    RAM ram = (RAM)Part;
                    PCTwoParts[slot].GetComponent<Image>().sprite = ram.OtherViewSprite;
                }
                else if (slot == 3)
                {
                    DATA data = (DATA)Part;
                    PCTwoParts[slot].GetComponent<Image>().sprite = data.OtherViewSprite;
                }
                else if (slot == 0)
                {
                    GPU gpu = (GPU)Part;
                    PCTwoParts[slot].GetComponent<Image>().sprite = gpu.OtherViewSprite;
                }
                else if (slot == 12)
                {
                    SKIN skin = (SKIN)Part;
                    PCTwoParts[15].GetComponent<Image>().sprite = skin.sprite;
                    PCTwoParts[15].GetComponent<Image>().enabled = true;
                }

                break;
            // PC three repeats the same steps on PCThreeParts.
            case 2:

                if (slot != 6)
                {
                    PCThreeParts[slot].SetActive(true);
                }

                if (slot == 2 || slot == 4 || slot == 5)
                {
                    PCThreeParts[slot].GetComponent<Image>().sprite = Part.sprite;
                }
                else if (slot == 1 || slot == 7 || slot == 8 || slot == 9 || slot == 10 || slot == 11)
                {
                    RAM ram = (RAM)Part;
                    PCThreeParts[slot].GetComponent<Image>().sprite = ram.OtherViewSprite;
                }
                else if (slot == 3)
                {
                    DATA data = (DATA)Part;
                    PCThreeParts[slot].GetComponent<Image>().sprite = data.OtherViewSprite;
                }
                else if(slot == 0)
                {
                    GPU gpu = (GPU)Part;
                    PCThreeParts[slot].GetComponent<Image>().sprite = gpu.OtherViewSprite;
                }
                else if (slot == 12)
                {
                    SKIN skin = (SKIN)Part;
                    PCThreeParts[15].GetComponent<Image>().sprite = skin.sprite;
                    PCThreeParts[15].GetComponent<Image>().enabled = true;
                }

                break;
        }
    }

    /// <summary>
    /// Undoes the visuals of a part taken out of slot in PC PCID. Slot 6 puts EmptyCase back on
    /// element 12 and clears the front and panel sprites; slot 12 clears the skin sprite. For slots
    /// 5, 3 and 0, every variant of that kind for this PC is hidden, not only the one in use, so no
    /// variant index has to be recomputed.
    /// </summary>
    public void RemovedPartFromPC(Item Part, int slot, int PCID)
    {
        switch (PCID)
        {
            
            case 0:
                if (slot == 6)
                {                  
                    PCOneParts[12].GetComponent<Image>().sprite = EmptyCase;
                    PCOneParts[13].GetComponent<Image>().sprite = null;
                    PCOneParts[13].GetComponent<DeactivateSelf>().Recheck();
                    PCOneParts[14].GetComponent<Image>().sprite = null;
                    PCOneParts[14].GetComponent<DeactivateSelf>().Recheck();
                }
                else if (slot == 12)
                {
                    PCOneParts[15].GetComponent<Image>().sprite = null;
                    PCOneParts[15].GetComponent<DeactivateSelf>().Recheck();
                }
                else if(slot == 5)
                {
                    // Hides every socket and CPU variant of PC one, including whichever socket the
                    // add for slot 5 had shown.
                    foreach (GameObject socket in InsertedSockets1)
                    {
                        socket.SetActive(false);
                    }
                    foreach (GameObject cpu in InsertedCPUs1)
                    {
                        cpu.SetActive(false);
                    }
                }
                else if(slot == 3)
                {
                    foreach (GameObject data in InsertedDATAs1)
                    {
                        data.SetActive(false);
                    }
                }
                else if (slot == 0)
                {
                    foreach (GameObject gpu in InsertedGPUs1)
                    {
                        gpu.SetActive(false);
                    }
                }
                else if(slot == 1 || slot == 7 || slot == 8 || slot == 9 || slot == 10 || slot == 11)
                {
                    PCOneParts[slot].SetActive(false);
                }
                // Every slot except 6 and 12 then hides the parts-array entry at its index. After
                // an add, that entry is the variant placed there, so for a RAM slot only that
                // slot's child object is hidden and the other RAM slots stay as they were. For
                // slots 2 and 4 this is the only step.
                if (slot != 6 && slot != 12)
                {
                    PCOneParts[slot].SetActive(false);
                }
                break;
            // PC two repeats the same steps on its own arrays.
            case 1:
                if (slot == 6)
                {
                    PCTwoParts[12].GetComponent<Image>().sprite = EmptyCase;
                    PCTwoParts[13].GetComponent<Image>().sprite = null;
                    PCTwoParts[13].GetComponent<DeactivateSelf>().Recheck();
                    PCTwoParts[14].GetComponent<Image>().sprite = null;
                    PCTwoParts[14].GetComponent<DeactivateSelf>().Recheck();
                }
                else if (slot == 12)
                {
                    PCTwoParts[15].GetComponent<Image>().sprite = null;
                    PCTwoParts[15].GetComponent<DeactivateSelf>().Recheck();
                }
                else if (slot == 5)
                {
                    foreach (GameObject socket in InsertedSockets2)
                    {
                        socket.SetActive(false);
                    }
                    foreach (GameObject cpu in InsertedCPUs2)
                    {
                        cpu.SetActive(false);
                    }
                }
                else if (slot == 3)
                {
                    foreach (GameObject data in InsertedDATAs2)
                    {
                        data.SetActive(false);
                    }
                }
                else if (slot == 0)
                {
                    foreach (GameObject gpu in InsertedGPUs2)
                    {
                        gpu.SetActive(false);
                    }
                }
                else if (slot == 1 || slot == 7 || slot == 8 || slot == 9 || slot == 10 || slot == 11)
                {
                    PCTwoParts[slot].SetActive(false);
                }
                if (slot != 6 && slot != 12)
                {
                    PCTwoParts[slot].SetActive(false);
                }
                break;
            // PC three repeats the same steps on its own arrays.
            case 2:
                if (slot == 6)
                {
                    PCThreeParts[12].GetComponent<Image>().sprite = EmptyCase;
                    PCThreeParts[13].GetComponent<Image>().sprite = null;
                    PCThreeParts[13].GetComponent<DeactivateSelf>().Recheck();
                    PCThreeParts[14].GetComponent<Image>().sprite = null;
                    PCThreeParts[14].GetComponent<DeactivateSelf>().Recheck();
                }
                else if (slot == 12)
                {
                    PCThreeParts[15].GetComponent<Image>().sprite = null;
                    PCThreeParts[15].GetComponent<DeactivateSelf>().Recheck();
                }
                else if (slot == 5)
                {
                    foreach (GameObject socket in InsertedSockets3)
                    {
                        socket.SetActive(false);
                    }
                    foreach (GameObject cpu in InsertedCPUs3)
                    {
                        cpu.SetActive(false);
                    }
                }
                else if (slot == 3)
                {
                    foreach (GameObject data in InsertedDATAs3)
                    {
                        data.SetActive(false);
                    }
                }
                else if (slot == 0)
                {
                    foreach (GameObject gpu in InsertedGPUs3)
                    {
                        gpu.SetActive(false);
                    }
                }
                else if (slot == 1 || slot == 7 || slot == 8 || slot == 9 || slot == 10 || slot == 11)
                {
                    PCThreeParts[slot].SetActive(false);
                }
                if (slot != 6 && slot != 12)
                {
                    PCThreeParts[slot].SetActive(false);
                }
                break;
        }
    }
}
