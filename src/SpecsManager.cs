/*
 * Fills a part-details panel from an Item held in a slot's ItemFrame. The item is copied into the
 * shared itemFrame, case artwork is swapped in for case parts, and type-specific label and value
 * pairs are written into rows under SpecsPart1. PartSpecs also picks the visible action buttons,
 * warning and frame colour from where the slot is and whether the part fits. PartUninsertableSpecs
 * shows the same data with labelled price and power text and hides rows a type leaves unused. The
 * Compare overloads colour two Text values by which is larger, and three lookups turn socket,
 * memory and interface names into fixed integers.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpecsManager : MonoBehaviour
{
    /// <summary>
    /// Parent of the spec rows; up to its first six children are read as rows, and the type
    /// switches write rows 0 to 4.
    /// </summary>
    public GameObject SpecsPart1;
    /// <summary>
    /// Shown only by the not-insertable branch of PartSpecs; every other PartSpecs branch hides it,
    /// and PartUninsertableSpecs leaves it as it is.
    /// </summary>
    public GameObject UnableInsertWarning;
    /// <summary>
    /// PartSpecs writes the bare bought price here, while PartUninsertableSpecs writes it with a
    /// label and a dollar sign.
    /// </summary>
    public Text PriceTxt;
    /// <summary>
    /// Receives the part's power value; both methods blank it for PSU and case parts, and a PSU's
    /// power goes into the first row instead.
    /// </summary>
    public Text PowerSpectxt;
    public Text NameTxt;
    /// <summary>
    /// Frame colours in PartSpecs (neutral for slot and plain inventory views, green when the part
    /// can be inserted, red when it cannot) and the larger/smaller/equal colours used by Compare.
    /// </summary>
    public Color RedColor, NeutralColor, GreenColor;
    public Button OCButton, SellButton, SellButtonFromInv, RemoveButton, InsertButton, PCInfoButton;
    /// <summary>
    /// Shared display frame that both methods overwrite with the selected item; its first two
    /// children hold the front and panel images used for case parts.
    /// </summary>
    public ItemFrame itemFrame;

    /// <summary>
    /// Shows the part in Slot and sets up the buttons for it. When fromInv is false the item comes
    /// from the slot's first child and Remove/Sell follow SlotInfo.interactable; when true the item
    /// comes from the second child, and pcSelected then insertable choose among sell-only, insert
    /// with a green frame, and blocked with a red frame and warning. Example: fromInv true,
    /// pcSelected true, insertable false gives a red frame, the warning, and SellButtonFromInv as
    /// the only part action shown.
    /// </summary>
    public void PartSpecs(GameObject Slot, bool insertable, bool fromInv, bool pcSelected)
    {
        // Clears the two overlay images before anything else, since only case parts refill them
        // below; Recheck is called after each sprite change, as for the case sprites further down.
        itemFrame.transform.GetChild(0).GetComponent<Image>().sprite = null;
        itemFrame.transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();
        itemFrame.transform.GetChild(1).GetComponent<Image>().sprite = null;
        itemFrame.transform.GetChild(1).GetComponent<DeactivateSelf>().Recheck();
        Item selectedPart;
        // insertable and pcSelected are only read when fromInv is true; a slot view ignores both.
        if (!fromInv)
        {
            itemFrame.transform.parent.GetComponent<Image>().color = NeutralColor;
            UnableInsertWarning.SetActive(false);
            // Slot views read the item from the slot's first child, while the inventory branches
            // below read its second child.
            selectedPart = Slot.transform.GetChild(0).GetComponent<ItemFrame>().item;
            OCButton.gameObject.SetActive(false);
            InsertButton.gameObject.SetActive(false);
            // Remove and Sell follow the slot's interactable flag; PCInfoButton is not touched in
            // this branch.
            RemoveButton.gameObject.SetActive(Slot.GetComponent<SlotInfo>().interactable);
            SellButton.gameObject.SetActive(Slot.GetComponent<SlotInfo>().interactable);
            SellButtonFromInv.gameObject.SetActive(false);
            // Overclocking is offered only for graphics cards, CPUs and RAM in an interactable
            // slot; a non-interactable slot keeps the button off from the hide above.
            if (Slot.GetComponent<SlotInfo>().interactable)
            {
                if (selectedPart.type == Item.GRAPHIC_CARD || selectedPart.type == Item.CPU || selectedPart.type == Item.RAM)
                {
                    OCButton.gameObject.SetActive(true);
                }
                else
                {
                    OCButton.gameObject.SetActive(false);
                }
            }
        }
        else if (!pcSelected)
        {
            itemFrame.transform.parent.GetComponent<Image>().color = NeutralColor;
            UnableInsertWarning.SetActive(false);
            selectedPart = Slot.transform.GetChild(1).GetComponent<ItemFrame>().item;
            PCInfoButton.gameObject.SetActive(false);
            InsertButton.gameObject.SetActive(false);
            OCButton.gameObject.SetActive(false);
            RemoveButton.gameObject.SetActive(false);
            SellButton.gameObject.SetActive(false);
            SellButtonFromInv.gameObject.SetActive(true);
        }
        else if (insertable)
        {
            itemFrame.transform.parent.GetComponent<Image>().color = GreenColor;
            UnableInsertWarning.SetActive(false);
            selectedPart = Slot.transform.GetChild(1).GetComponent<ItemFrame>().item;
            InsertButton.gameObject.SetActive(true);
            OCButton.gameObject.SetActive(false);
            RemoveButton.gameObject.SetActive(false);
            SellButton.gameObject.SetActive(false);
            SellButtonFromInv.gameObject.SetActive(true);
        }
        else
        {
            itemFrame.transform.parent.GetComponent<Image>().color = RedColor;
            selectedPart = Slot.transform.GetChild(1).GetComponent<ItemFrame>().item;
            InsertButton.gameObject.SetActive(false);
            OCButton.gameObject.SetActive(false);
            RemoveButton.gameObject.SetActive(false);
            UnableInsertWarning.SetActive(true);
            SellButton.gameObject.SetActive(false);
            SellButtonFromInv.gameObject.SetActive(true);
        }
        // Recheck is called after assigning item so it runs against the new part rather than the
        // previous one.
        itemFrame.item = selectedPart;
        itemFrame.Recheck();
        // Case parts refill the overlays cleared at the top with their front and panel sprites;
        // the cast assumes a CASE-typed item is a PCCASE, and any other class throws
        // InvalidCastException.
        if (selectedPart.type == Item.CASE)
        {
            PCCASE pc = (PCCASE)selectedPart;
            itemFrame.transform.GetChild(0).GetComponent<Image>().sprite = pc.spriteFront;
            itemFrame.transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();
            itemFrame.transform.GetChild(1).GetComponent<Image>().sprite = pc.spritePanel;
            itemFrame.transform.GetChild(1).GetComponent<DeactivateSelf>().Recheck();
        }
        // Collects the name and value Text of each row (row child 0, then its children 0 and 1)
        // and blanks them, so rows the part type does not write stay empty. The loop stops at the
        // first missing row and leaves later entries null; a type that writes index 3 or 4 then
        // throws NullReferenceException, e.g. a graphics card with only three rows under
        // SpecsPart1.
        Text[] Names = new Text[6];
        Text[] Specs = new Text[6];
        for (int a = 0; a < Names.Length; a++)
        {
            if (SpecsPart1.transform.childCount > a)
            {
                Names[a] = SpecsPart1.transform.GetChild(a).GetChild(0).GetChild(0).GetComponent<Text>();
                Names[a].text = string.Empty;
            }

            // This check repeats the one above, and its else ends the loop at the first index past
            // the last row.
            if (SpecsPart1.transform.childCount > a)
            {
                Specs[a] = SpecsPart1.transform.GetChild(a).GetChild(0).GetChild(1).GetComponent<Text>();
                Specs[a].text = string.Empty;
            }
            else
            {
                break;
            }
        }
        // Name and price are written without labels or currency here, unlike in
        // PartUninsertableSpecs.
        NameTxt.text = selectedPart.name;
        PriceTxt.text = selectedPart.boughtPrice.ToString();
        // Each case casts to the concrete class for its type constant and fills rows from index 0;
        // rows left unwritten keep the blank text set above. An Item whose type matches none of
        // these cases keeps its rows blank and leaves PowerSpectxt unchanged.
        switch (selectedPart.type)
        {
            case Item.GRAPHIC_CARD:
                GPU selectedGPU = (GPU)selectedPart;
                Names[0].text = "显存: ";
                Specs[0].text = selectedGPU.VRAM + " MB";

                Names[1].text = "执行速度: ";
                Specs[1].text = selectedGPU.ClockSpeed + " MHz";

                Names[2].text = "着色器核心: ";
                // Prefixing string.Empty turns the int into a string for the Text property.
                Specs[2].text = string.Empty + selectedGPU.ShaderCores;

                Names[3].text = "带宽: ";
                Specs[3].text = selectedGPU.Bandwidth + " GB/s";

                Names[4].text = "存储器类型: ";
                Specs[4].text = selectedGPU.MemoryType + string.Empty;

                PowerSpectxt.text = selectedGPU.power.ToString();
                break;
            case Item.RAM:
                RAM selectedRAM = (RAM)selectedPart;
                Names[0].text = "类型: ";
                Specs[0].text = selectedRAM.Type + string.Empty;

                Names[1].text = "容量: ";
                Specs[1].text = selectedRAM.Capacity + " GB";

                Names[2].text = "频率: ";
                Specs[2].text = selectedRAM.Frequency + " MHz";

                PowerSpectxt.text = selectedRAM.power.ToString();
                break;
            case Item.MOTHERBOARD:
                MOBO selectedMOBO = (MOBO)selectedPart;

                Names[0].text = "超频提升: ";
                // Boolean features are shown as "+" when present and "-" when absent.
                if (selectedMOBO.CPUOverclocking)
                {
                    Specs[0].text = "+";
                }
                else
                {
                    Specs[0].text = "-";
                }

                Names[1].text = "CPU 接口: ";
                Specs[1].text = selectedMOBO.CPUSocket + string.Empty;

                Names[2].text = "内存条插槽: ";
                Specs[2].text = string.Empty + selectedMOBO.DIMMs;

                Names[3].text = "接口类型: ";
                Specs[3].text = selectedMOBO.DIMMType + string.Empty;

                Names[4].text = "接口: ";
                Specs[4].text = selectedMOBO.SATA + string.Empty;

                PowerSpectxt.text = selectedMOBO.power.ToString();
                break;
            case Item.STORAGE:
                DATA selectedDATA = (DATA)selectedPart;
                Names[0].text = "类型: ";
                Specs[0].text = selectedDATA.Type + " ";


                Names[1].text = "容量: ";
                // StorageInGB false means the same Storage number is shown in terabytes, e.g.
                // Storage 2 with StorageInGB false shows "2 TB".
                if (selectedDATA.StorageInGB)
                {
                    Specs[1].text = selectedDATA.Storage + " GB";
                }
                else
                {
                    Specs[1].text = selectedDATA.Storage + " TB";
                }

                Names[2].text = "转速: ";
                // Only the exact, case-sensitive Type "HDD" gets RPM; any other type value,
                // including null, is shown in Mb/s, e.g. Speed 7200 on an "HDD" shows "7200 RPM".
                if (selectedDATA.Type == "HDD")
                {
                    Specs[2].text = selectedDATA.Speed + " RPM";
                }
                else
                {
                    Specs[2].text = selectedDATA.Speed + " Mb/s";
                }

                PowerSpectxt.text = selectedDATA.power.ToString();
                break;
            case Item.PSU:
                PSU selectedPSU = (PSU)selectedPart;
                Names[0].text = "功率: ";
                // A PSU's power goes into the first row as its rating in watts, so the separate
                // power text is blanked.
                Specs[0].text = selectedPSU.power + " W";

                PowerSpectxt.text = string.Empty;
                break;
            case Item.CPU:
                CPU selectedCPU = (CPU)selectedPart;
                Names[0].text = "超线程: ";
                if (selectedCPU.Hyperthreading)
                {
                    Specs[0].text = "+";
                }
                else
                {
                    Specs[0].text = "-";
                }

                Names[1].text = "自动超频: ";
                if (selectedCPU.TurboBoost)
                {
                    Specs[1].text = "+";
                }
                else
                {
                    Specs[1].text = "-";
                }

                Names[2].text = "核心: ";
                Specs[2].text = string.Empty + selectedCPU.Cores;

                Names[3].text = "执行速度: ";
                // ClockSpeed is a double formatted with the current culture, so 3.5 may show as
                // "3,5 GHz" under a culture that uses a decimal comma.
                Specs[3].text = selectedCPU.ClockSpeed + " GHz";

                Names[4].text = "接口: ";
                Specs[4].text = selectedCPU.Socket + string.Empty;

                PowerSpectxt.text = selectedCPU.power.ToString();
                break;
            case Item.CASE:
                // Cases fill no rows; only the overlay sprites set above and the blanked power
                // text change.
                PowerSpectxt.text = string.Empty;
                break;
        }
    }

    /// <summary>
    /// Detail view for the item in Slot's second child that hides only the overclock and remove
    /// buttons, leaving the other buttons, the warning and the frame colour as they were. Rows,
    /// price and power are filled with labelled text. It does not blank row text; instead it
    /// re-shows every row and then hides the rows the part type does not use.
    /// </summary>
    public void PartUninsertableSpecs(GameObject Slot)
    {
        OCButton.gameObject.SetActive(false);
        RemoveButton.gameObject.SetActive(false);
        // As in PartSpecs, overlays are cleared first and refilled only for cases.
        itemFrame.transform.GetChild(0).GetComponent<Image>().sprite = null;
        itemFrame.transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();
        itemFrame.transform.GetChild(1).GetComponent<Image>().sprite = null;
        itemFrame.transform.GetChild(1).GetComponent<DeactivateSelf>().Recheck();
        Item selectedPart = Slot.transform.GetChild(1).GetComponent<ItemFrame>().item;

        itemFrame.item = selectedPart;
        itemFrame.Recheck();
        if (selectedPart.type == Item.CASE)
        {
            PCCASE pc = (PCCASE)selectedPart;
            itemFrame.transform.GetChild(0).GetComponent<Image>().sprite = pc.spriteFront;
            itemFrame.transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();
            itemFrame.transform.GetChild(1).GetComponent<Image>().sprite = pc.spritePanel;
            itemFrame.transform.GetChild(1).GetComponent<DeactivateSelf>().Recheck();
        }
        // Here the name Text is read from the row's second child and the value Text from its first
        // child. The loop stops at the first missing row, so the same five-row minimum applies for
        // types that write rows 3 and 4.
        Text[] Names = new Text[6];
        Text[] Specs = new Text[6];
        for (int a = 0; a < Names.Length; a++)
        {
            if (SpecsPart1.transform.childCount > a)
            {
                Names[a] = SpecsPart1.transform.GetChild(a).GetChild(1).GetComponent<Text>();
                // Names[a].transform.parent is row a itself, so this re-activates the whole row,
                // which an earlier call for a PSU, RAM, drive or case may have hidden.
                Names[a].transform.parent.gameObject.SetActive(true);
            }

            if (SpecsPart1.transform.childCount > a)
            {
                Specs[a] = SpecsPart1.transform.GetChild(a).GetChild(0).GetComponent<Text>();
                Specs[a].transform.parent.gameObject.SetActive(true);
            }
            else
            {
                break;
            }
        }

        // Each case writes its rows and then hides rows 3 and 4, or more, when the type has fewer
        // than five values; a row at index 5 is re-shown above but never written or hidden here.
        switch (selectedPart.type)
        {
            case Item.GRAPHIC_CARD:
                GPU selectedGPU = (GPU)selectedPart;
                Names[0].text = "显存: ";
                Specs[0].text = selectedGPU.VRAM + " MB";

                Names[1].text = "执行速度: ";
                Specs[1].text = selectedGPU.ClockSpeed + " MHz";

                Names[2].text = "着色器核心: ";
                Specs[2].text = string.Empty + selectedGPU.ShaderCores;

                Names[3].text = "带宽: ";
                Specs[3].text = selectedGPU.Bandwidth + " GB/s";

                Names[4].text = "存储器类型: ";
                Specs[4].text = selectedGPU.MemoryType + string.Empty;

                // Price and power get a label and unit here, e.g. a boughtPrice of 120 shows as
                // the price label followed by "120 $".
                PriceTxt.text = "价格: " + selectedGPU.boughtPrice + " $";
                PowerSpectxt.text = "功率: " + selectedGPU.power + " W";
                break;
            case Item.RAM:
                // RAM has three values, so rows 3 and 4 are hidden; rows 0 to 2 stay visible from
                // the loop above.
                Names[3].transform.parent.gameObject.SetActive(false);
                Specs[3].transform.parent.gameObject.SetActive(false);
                Names[4].transform.parent.gameObject.SetActive(false);
                Specs[4].transform.parent.gameObject.SetActive(false);
                RAM selectedRAM = (RAM)selectedPart;
                Names[0].text = "类型: ";
                Specs[0].text = selectedRAM.Type + string.Empty;

                Names[1].text = "容量: ";
                Specs[1].text = selectedRAM.Capacity + " GB";

                Names[2].text = "频率: ";
                Specs[2].text = selectedRAM.Frequency + " MHz";

                PriceTxt.text = "价格: " + selectedRAM.boughtPrice + " $";
                PowerSpectxt.text = "功率: " + selectedRAM.power + " W";
                break;
            case Item.MOTHERBOARD:
                MOBO selectedMOBO = (MOBO)selectedPart;

                Names[0].text = "超频提升: ";
                if (selectedMOBO.CPUOverclocking)
                {
                    Specs[0].text = "+";
                }
                else
                {
                    Specs[0].text = "-";
                }

                Names[1].text = "CPU 接口: ";
                Specs[1].text = selectedMOBO.CPUSocket + string.Empty;

                Names[2].text = "内存条插槽: ";
                Specs[2].text = string.Empty + selectedMOBO.DIMMs;

                Names[3].text = "内存条接口: ";
                Specs[3].text = selectedMOBO.DIMMType + string.Empty;

                Names[4].text = "接口: ";
                Specs[4].text = selectedMOBO.SATA + string.Empty;

                PriceTxt.text = "价格: " + selectedMOBO.boughtPrice + " $";
                PowerSpectxt.text = "功率: " + selectedMOBO.power + " W";
                break;
            case Item.STORAGE:
                DATA selectedDATA = (DATA)selectedPart;
                Names[0].text = "类型: ";
                Specs[0].text = selectedDATA.Type + " ";


                Names[1].text = "容量: ";
                if (selectedDATA.StorageInGB)
                {
                    Specs[1].text = selectedDATA.Storage + " GB";
                }
                else
                {
                    Specs[1].text = selectedDATA.Storage + " TB";
                }

                Names[2].text = "Speed: ";
                if (selectedDATA.Type == "HDD")
                {
                    Specs[2].text = selectedDATA.Speed + " RPM";
                }
                else
                {
                    Specs[2].text = selectedDATA.Speed + " Mb/s";
                }

                // Drives use three rows, so rows 3 and 4 are hidden after the first three are
                // filled.
                Names[3].transform.parent.gameObject.SetActive(false);
                Specs[3].transform.parent.gameObject.SetActive(false);
                Names[4].transform.parent.gameObject.SetActive(false);
                Specs[4].transform.parent.gameObject.SetActive(false);
                PriceTxt.text = "价格: " + selectedDATA.boughtPrice + " $";
                PowerSpectxt.text = "功率: " + selectedDATA.power + " W";
                break;
            case Item.PSU:
                PSU selectedPSU = (PSU)selectedPart;
                Names[0].text = "功率: ";
                Specs[0].text = selectedPSU.power + " W";

                // A PSU uses only row 0; rows 1 to 4 are hidden and the power text is blanked
                // because the rating is already in row 0.
                Names[1].transform.parent.gameObject.SetActive(false);
                Specs[1].transform.parent.gameObject.SetActive(false);
                Names[2].transform.parent.gameObject.SetActive(false);
                Specs[2].transform.parent.gameObject.SetActive(false);
                Names[3].transform.parent.gameObject.SetActive(false);
                Specs[3].transform.parent.gameObject.SetActive(false);
                Names[4].transform.parent.gameObject.SetActive(false);
                Specs[4].transform.parent.gameObject.SetActive(false);
                PriceTxt.text = "价格: " + selectedPSU.boughtPrice + " $";
                PowerSpectxt.text = string.Empty;
                break;
            case Item.CPU:
                CPU selectedCPU = (CPU)selectedPart;
                Names[0].text = "超线程: ";
                if (selectedCPU.Hyperthreading)
                {
                    Specs[0].text = "+";
                }
                else
                {
                    Specs[0].text = "-";
                }

                Names[1].text = "自动超频: ";
                if (selectedCPU.TurboBoost)
                {
                    Specs[1].text = "+";
                }
                else
                {
                    Specs[1].text = "-";
                }

                Names[2].text = "核心: ";
                Specs[2].text = string.Empty + selectedCPU.Cores;

                Names[3].text = "执行速度: ";
                Specs[3].text = selectedCPU.ClockSpeed + " GHz";

                Names[4].text = "接口: ";
                Specs[4].text = selectedCPU.Socket + string.Empty;

                PriceTxt.text = "价格: " + selectedCPU.boughtPrice + " $";
                PowerSpectxt.text = "功率: " + selectedCPU.power + " W";
                break;
            case Item.CASE:
                // Cases show no spec rows, so rows 0 to 4 are hidden; the cast is only used for
                // the price.
                Names[0].transform.parent.gameObject.SetActive(false);
                Specs[0].transform.parent.gameObject.SetActive(false);
                Names[1].transform.parent.gameObject.SetActive(false);
                Specs[1].transform.parent.gameObject.SetActive(false);
                Names[2].transform.parent.gameObject.SetActive(false);
                Specs[2].transform.parent.gameObject.SetActive(false);
                Names[3].transform.parent.gameObject.SetActive(false);
                Specs[3].transform.parent.gameObject.SetActive(false);
                Names[4].transform.parent.gameObject.SetActive(false);
                Specs[4].transform.parent.gameObject.SetActive(false);
                PCCASE selectedCASE = (PCCASE)selectedPart;
                PriceTxt.text = "价格: " + selectedCASE.boughtPrice + " $";
                PowerSpectxt.text = string.Empty;
                break;
        }
    }

    /// <summary>
    /// Colours two Text values by comparing two ints: the larger side gets GreenColor, the smaller
    /// RedColor, and equal values both get NeutralColor. Example: selected 4096 and inserted 2048
    /// colour selectedTxt green and insertedTxt red.
    /// </summary>
    private void Compare(int selected, int inserted, Text selectedTxt, Text insertedTxt)
    {
        if (selected < inserted)
        {
            selectedTxt.color = RedColor;
            insertedTxt.color = GreenColor;
        }
        else if (selected > inserted)
        {
            selectedTxt.color = GreenColor;
            insertedTxt.color = RedColor;
        }
        else
        {
            selectedTxt.color = NeutralColor;
            insertedTxt.color = NeutralColor;
        }
    }

    /// <summary>
    /// Same rule as the int overload for doubles; only exact equality gives the neutral colour, so
    /// 3.5 and 3.50001 still differ. If either value is NaN both comparisons are false and both
    /// texts get NeutralColor.
    /// </summary>
    private void Compare(double selected, double inserted, Text selectedTxt, Text insertedTxt)
    {
        if (selected < inserted)
        {
            selectedTxt.color = RedColor;
            insertedTxt.color = GreenColor;
        }
        else if (selected > inserted)
        {
            selectedTxt.color = GreenColor;
            insertedTxt.color = RedColor;
        }
        else
        {
            selectedTxt.color = NeutralColor;
            insertedTxt.color = NeutralColor;
        }
    }

    /// <summary>
    /// For flags, true beats false: true against false gives GreenColor to the true side and
    /// RedColor to the false side, and matching flags give NeutralColor to both.
    /// </summary>
    private void Compare(bool selected, bool inserted, Text selectedTxt, Text insertedTxt)
    {
        if (selected == true && inserted == false)
        {
            selectedTxt.color = GreenColor;
            insertedTxt.color = RedColor;
        }
        else if (inserted == true && selected == false)
        {
            selectedTxt.color = RedColor;
            insertedTxt.color = GreenColor;
        }
        else
        {
            selectedTxt.color = NeutralColor;
            insertedTxt.color = NeutralColor;
        }
    }

    /// <summary>
    /// Maps a socket name to a fixed integer, 10 for "A" up to 23 for "AM4" in the listed order;
    /// matching is exact and case-sensitive. An unknown name or null logs an error and returns 0,
    /// which is below every mapped value.
    /// </summary>
    private int SocketIntReturn(string type)
    {
        int returnInt = 0;
        switch (type)
        {
            case "A":
                returnInt = 10;
                break;
            case "754":
                returnInt = 11;
                break;
            case "939":
                returnInt = 12;
                break;
            case "LGA775":
                returnInt = 13;
                break;
            case "AM2":
                returnInt = 14;
                break;
            case "AM2+":
                returnInt = 15;
                break;
            case "LGA1366":
                returnInt = 16;
                break;
            case "AM3":
                returnInt = 17;
                break;
            case "LGA1156":
                returnInt = 18;
                break;
            case "AM3+":
                returnInt = 19;
                break;
            case "LGA1157":
                returnInt = 20;
                break;
            case "LGA2011":
                returnInt = 21;
                break;
            case "LGA1151":
                returnInt = 22;
                break;
            case "AM4":
                returnInt = 23;
                break;
            default:
                Debug.LogError("Kazkas chujovai su Slot tipais");
                break;
        }
        return returnInt;
    }

    /// <summary>
    /// Maps memory type names to fixed integers: DDR2 to DDR4 give 5 to 7 and GDDR2 to GDDR5X give
    /// 8 to 12, so DDR4 is 7 and GDDR3 is 9. Unknown or null names log an error and return 0.
    /// </summary>
    private int MemoryTypeIntReturn(string type)
    {
        int returnInt = 0;
        switch (type)
        {
            case "DDR2":
                returnInt = 5;
                break;
            case "DDR3":
                returnInt = 6;
                break;
            case "DDR4":
                returnInt = 7;
                break;
            case "GDDR2":
                returnInt = 8;
                break;
            case "GDDR3":
                returnInt = 9;
                break;
            case "GDDR4":
                returnInt = 10;
                break;
            case "GDDR5":
                returnInt = 11;
                break;
            case "GDDR5X":
                returnInt = 12;
                break;
            default:
                Debug.LogError("Kazkas chujovai su Memory tipais");
                break;
        }
        return returnInt;
    }

    /// <summary>
    /// Maps drive interface names to fixed integers: "HDD" is 5 and "SATA 1" to "SATA 3" give 6 to
    /// 8, with the space required. Unknown or null names log an error and return 0.
    /// </summary>
    private int SATAIntReturn(string type)
    {
        int returnInt = 0;
        switch (type)
        {
            case "HDD":
                returnInt = 5;
                break;
            case "SATA 1":
                returnInt = 6;
                break;
            case "SATA 2":
                returnInt = 7;
                break;
            case "SATA 3":
                returnInt = 8;
                break;
            default:
                Debug.LogError("Kazkas chujovai su Memory tipais");
                break;
        }
        return returnInt;
    }
}
