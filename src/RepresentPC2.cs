/*
 * Draws a layered picture of one saved PC from its slot list in AllItems.ItemsInSlots. ReloadPC
 * first hides every layer through TurnOffPrevious. Then, only when a motherboard sits in slot 2,
 * it shows the case and uses the motherboard's index to pick one CPU socket, an optional upper
 * socket, a RAM bank and a GPU position. It fills these with sprites from the ItemPrefabs
 * catalogue or with EmptySprite. A slot counts as filled when it is non-null and its type is not
 * -1; with no motherboard the whole view stays hidden.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class RepresentPC2 : MonoBehaviour
{
    /// <summary>
    /// The three case layers take the body, front and panel sprites of the PCCASE in slot 6.
    /// </summary>
    public Image CaseL, CaseH, CaseP;
    public Image Motherboard;
    public Image Skin;

    /// <summary>
    /// These hold alternative layouts. Each reload enables one entry of CPUSockets, RAMs and GPUs
    /// and at most one of SocketsUP, chosen by the motherboard index.
    /// </summary>
    public GameObject[] CPUSockets;
    public GameObject[] SocketsUP;
    public GameObject[] RAMs;
    public GameObject[] DATAs;
    public GameObject[] GPUs;
    /// <summary>
    /// Inside ReloadPC, the parameter of the same name hides this field.
    /// </summary>
    ItemPrefabs ItemPrefs;
    public Sprite EmptySprite;

    /// <summary>
    /// selectedPC indexes ItemsInSlots. Once a motherboard is present, slot 12 is read, so each
    /// PC's slot array needs at least 13 entries.
    /// </summary>
    public void ReloadPC(int selectedPC, ItemPrefabs ItemPrefs)
    {
        // Hiding everything first keeps layers from the previously shown PC from lingering when
        // the new one has fewer parts.
        TurnOffPrevious();

        if (AllItems.instance.ItemsInSlots[selectedPC][2] != null && AllItems.instance.ItemsInSlots[selectedPC][2].type != -1) // MOTHERBOARD
        {

            CaseL.gameObject.SetActive(true);
            CaseH.gameObject.SetActive(true);
            CaseP.gameObject.SetActive(true);
            // The case in slot 6 is cast without a type or null check, so a PC with a motherboard
            // is expected to hold a PCCASE there.
            PCCASE _case = (PCCASE)AllItems.instance.ItemsInSlots[selectedPC][6];
            CaseL.sprite = _case.sprite;
            CaseH.sprite = _case.spriteFront;
            CaseP.sprite = _case.spritePanel;


            // A SocketUP of 100 means no upper socket is shown. Indices not listed in the switch
            // keep CPUSocket 0 and SocketUP 100.
            int CPUSocket = 0;
            int SocketUP = 100;
            // Example: motherboard index 4 gives CPU socket 7 and upper socket 2 here, RAM bank 2
            // in the second switch and GPU position 1 in the third. The largest values used mean
            // CPUSockets needs 10 entries and SocketsUP 5.
            switch (AllItems.instance.ItemsInSlots[selectedPC][2].index)
            {
                case 1:
                    CPUSocket = 6;
                    SocketUP = 1;
                    break;
                case 2:
                case 18:
                    CPUSocket = 8;
                    SocketUP = 3;
                    break;
                case 3:
                case 6:
                case 9:
                case 12:
                case 14:
                case 15:
                case 16:
                case 17:
                case 19:
                case 20:
                case 43:
                    CPUSocket = 6;
                    SocketUP = 1;
                    break;
                case 4:
                case 8:
                case 11:
                    CPUSocket = 7;
                    SocketUP = 2;
                    break;
                case 5:
                case 13:
                case 22:
                    CPUSocket = 5;
                    SocketUP = 0;
                    break;
                case 7:
                case 10:
                case 21:
                case 23:
                case 24:
                case 25:
                case 26:
                case 45:
                    CPUSocket = 9;
                    SocketUP = 4;
                    break;
                // These groups set only CPUSocket, so SocketUP stays 100 and no upper socket
                // appears; indices 43 and 45 belong to earlier groups and do get one.
                case 27:
                case 29:
                case 31:
                case 36:
                    CPUSocket = 0;
                    break;
                case 28:
                case 35:
                case 37:
                case 39:
                    CPUSocket = 0;
                    break;
                case 30:
                case 32:
                case 41:
                    CPUSocket = 2;
                    break;
                case 33:
                    CPUSocket = 1;
                    break;
                case 34:
                    CPUSocket = 2;
                    break;
                case 38:
                case 40:
                case 42:
                case 44:
                    CPUSocket = 3;
                    break;
            }
            // The chosen socket is shown even without a CPU, then with EmptySprite; otherwise the
            // sprite comes from the CPU prefab at the installed CPU's index.
            CPUSockets[CPUSocket].SetActive(true);
            if (AllItems.instance.ItemsInSlots[selectedPC][5] != null && AllItems.instance.ItemsInSlots[selectedPC][5].type != -1) // CPU
                CPUSockets[CPUSocket].GetComponent<Image>().sprite = ItemPrefs.CPUPrefabs[AllItems.instance.ItemsInSlots[selectedPC][5].index].GetComponent<Image>().sprite;
            else
                CPUSockets[CPUSocket].GetComponent<Image>().sprite = EmptySprite;

            if (SocketUP != 100)
                SocketsUP[SocketUP].SetActive(true);


            // Picks the RAM bank by motherboard index, and unlisted indices fall back to 0. The
            // largest bank used is 3, so RAMs needs four entries.
            int RAMSockets = 0;
            switch (AllItems.instance.ItemsInSlots[selectedPC][2].index)
            {
                case 1:
                    RAMSockets = 1;
                    break;
                case 2:
                case 18:
                    RAMSockets = 3;
                    break;
                case 3:
                case 6:
                case 9:
                case 12:
                case 14:
                case 15:
                case 16:
                case 17:
                case 19:
                case 20:
                case 43:
                    RAMSockets = 1;
                    break;
                case 4:
                case 8:
                case 11:
                    RAMSockets = 2;
                    break;
                case 5:
                case 13:
                case 22:
                    RAMSockets = 0;
                    break;
                case 7:
                case 10:
                case 21:
                case 23:
                case 24:
                case 25:
                case 26:
                case 45:
                    RAMSockets = 1;
                    break;
                case 27:
                case 29:
                case 31:
                case 36:
                    RAMSockets = 2;
                    break;
                case 28:
                case 35:
                case 37:
                case 39:
                    RAMSockets = 3;
                    break;
                case 30:
                case 32:
                case 41:
                    RAMSockets = 3;
                    break;
                case 33:
                    RAMSockets = 0;
                    break;
                case 34:
                    RAMSockets = 1;
                    break;
                case 38:
                case 40:
                case 42:
                case 44:
                    RAMSockets = 1;
                    break;
            }
            // A bank's six children are stick positions, filled from slots 1, 7, 8, 9, 10 and 11
            // in that order. Each uses the RAMInfo side-view sprite of the RAM prefab at the
            // stick's index, and empty slots leave their child hidden by TurnOffPrevious.
            RAMs[RAMSockets].SetActive(true);

            if (AllItems.instance.ItemsInSlots[selectedPC][1] != null && AllItems.instance.ItemsInSlots[selectedPC][1].type != -1) // RAM
            {
                RAMs[RAMSockets].transform.GetChild(0).GetComponent<Image>().sprite = ItemPrefs.RAMPrefabs[AllItems.instance.ItemsInSlots[selectedPC][1].index].GetComponent<RAMInfo>().OtherViewSprite;
                RAMs[RAMSockets].transform.GetChild(0).gameObject.SetActive(true);
            }
            if (AllItems.instance.ItemsInSlots[selectedPC][7] != null && AllItems.instance.ItemsInSlots[selectedPC][7].type != -1) // RAM
            {
                RAMs[RAMSockets].transform.GetChild(1).GetComponent<Image>().sprite = ItemPrefs.RAMPrefabs[AllItems.instance.ItemsInSlots[selectedPC][7].index].GetComponent<RAMInfo>().OtherViewSprite;
                RAMs[RAMSockets].transform.GetChild(1).gameObject.SetActive(true);
            }
            if (AllItems.instance.ItemsInSlots[selectedPC][8] != null && AllItems.instance.ItemsInSlots[selectedPC][8].type != -1) // RAM
            {
                RAMs[RAMSockets].transform.GetChild(2).GetComponent<Image>().sprite = ItemPrefs.RAMPrefabs[AllItems.instance.ItemsInSlots[selectedPC][8].index].GetComponent<RAMInfo>().OtherViewSprite;
                RAMs[RAMSockets].transform.GetChild(2).gameObject.SetActive(true);
            }
            if (AllItems.instance.ItemsInSlots[selectedPC][9] != null && AllItems.instance.ItemsInSlots[selectedPC][9].type != -1) // RAM
            {
                RAMs[RAMSockets].transform.GetChild(3).GetComponent<Image>().sprite = ItemPrefs.RAMPrefabs[AllItems.instance.ItemsInSlots[selectedPC][9].index].GetComponent<RAMInfo>().OtherViewSprite;
                RAMs[RAMSockets].transform.GetChild(3).gameObject.SetActive(true);
            }
            if (AllItems.instance.ItemsInSlots[selectedPC][10] != null && AllItems.instance.ItemsInSlots[selectedPC][10].type != -1) // RAM
            {
                RAMs[RAMSockets].transform.GetChild(4).GetComponent<Image>().sprite = ItemPrefs.RAMPrefabs[AllItems.instance.ItemsInSlots[selectedPC][10].index].GetComponent<RAMInfo>().OtherViewSprite;
                RAMs[RAMSockets].transform.GetChild(4).gameObject.SetActive(true);
            }
            if (AllItems.instance.ItemsInSlots[selectedPC][11] != null && AllItems.instance.ItemsInSlots[selectedPC][11].type != -1) // RAM
            {
                RAMs[RAMSockets].transform.GetChild(5).GetComponent<Image>().sprite = ItemPrefs.RAMPrefabs[AllItems.instance.ItemsInSlots[selectedPC][11].index].GetComponent<RAMInfo>().OtherViewSprite;
                RAMs[RAMSockets].transform.GetChild(5).gameObject.SetActive(true);

            }

            // GPU position is 0 for indices 5, 13, 22 and 33 and 1 for every other listed index;
            // unlisted indices fall back to 0.
            int GPUSocket = 0;
            switch (AllItems.instance.ItemsInSlots[selectedPC][2].index)
            {
                case 1:
                    GPUSocket = 1;
                    break;
                case 2:
                case 18:
                    GPUSocket = 1;
                    break;
                case 3:
                case 6:
                case 9:
                case 12:
                case 14:
                case 15:
                case 16:
                case 17:
                case 19:
                case 20:
                case 43:
                    GPUSocket = 1;
                    break;
                case 4:
                case 8:
                case 11:
                    GPUSocket = 1;
                    break;
                case 5:
                case 13:
                case 22:
                    GPUSocket = 0;
                    break;
                case 7:
                case 10:
                case 21:
                case 23:
                case 24:
                case 25:
                case 26:
                case 45:
                    GPUSocket = 1;
                    break;
                case 27:
                case 29:
                case 31:
                case 36:
                    GPUSocket = 1;
                    break;
                case 28:
                case 35:
                case 37:
                case 39:
                    GPUSocket = 1;
                    break;
                case 30:
                case 32:
                case 41:
                    GPUSocket = 1;
                    break;
                case 33:
                    GPUSocket = 0;
                    break;
                case 34:
                    GPUSocket = 1;
                    break;
                case 38:
                case 40:
                case 42:
                case 44:
                    GPUSocket = 1;
                    break;
            }
            // As with the CPU, the GPU position shows even when slot 0 is empty, then with
            // EmptySprite. A filled slot uses the GraphicsCardInfo side-view sprite of the GPU
            // prefab at its index.
            GPUs[GPUSocket].SetActive(true);
            if (AllItems.instance.ItemsInSlots[selectedPC][0] != null && AllItems.instance.ItemsInSlots[selectedPC][0].type != -1) // GPU
                GPUs[GPUSocket].GetComponent<Image>().sprite = ItemPrefs.GPUPrefabs[AllItems.instance.ItemsInSlots[selectedPC][0].index].GetComponent<GraphicsCardInfo>().OtherViewSprite;
            else
                GPUs[GPUSocket].GetComponent<Image>().sprite = EmptySprite;

            if (AllItems.instance.ItemsInSlots[selectedPC][2] != null && AllItems.instance.ItemsInSlots[selectedPC][2].type != -1) // MOTHERBOARD
            {
                Motherboard.gameObject.SetActive(true);
                // The board sprite is taken from the Image of the MOBO prefab at the board's
                // index.
                Motherboard.sprite = ItemPrefs.MOBOPrefabs[AllItems.instance.ItemsInSlots[selectedPC][2].index].GetComponent<Image>().sprite;
            }

            // The skin overlay uses slot 12's own sprite directly rather than a prefab lookup.
            if (AllItems.instance.ItemsInSlots[selectedPC][12] != null && AllItems.instance.ItemsInSlots[selectedPC][12].type != -1)
            {
                Skin.gameObject.SetActive(true);
                Skin.sprite = AllItems.instance.ItemsInSlots[selectedPC][12].sprite;
            }

        }

    }
    /// <summary>
    /// Resets every layer. Each RAMs entry must have at least six children, since all six are
    /// hidden here.
    /// </summary>
    void TurnOffPrevious()
    {
        foreach (GameObject RAM in RAMs)
        {
            RAM.SetActive(false);
            for (int i = 0; i < 6; i++)
            {
                RAM.transform.GetChild(i).gameObject.SetActive(false);
            }
        }
        foreach (GameObject CPU in CPUSockets)
        {
            CPU.SetActive(false);
        }
        foreach (GameObject Socket in SocketsUP)
        {
            Socket.SetActive(false);
        }
        foreach (GameObject GPU in GPUs)
        {
            GPU.SetActive(false);
        }
        Motherboard.gameObject.SetActive(false);

        CaseL.gameObject.SetActive(false);
        CaseH.gameObject.SetActive(false);
        CaseP.gameObject.SetActive(false);

        Skin.gameObject.SetActive(false);

    }
}
