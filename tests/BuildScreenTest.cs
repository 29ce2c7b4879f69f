using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>Starts the build screen with chosen parts owned, and acts on it as a player.</summary>
public abstract class BuildScreenTest : GameTest
{
    /// <summary>Owns copies of catalogue parts, given as (type, index) pairs, then opens scene 0.</summary>
    protected static void StartWith(params (int type, int index)[] parts)
    {
        Open(1);
        foreach (var (type, index) in parts)
        {
            Item part = Object.Instantiate(AllItems.instance.allItems[type][index - 1]);
            part.boughtPrice = part.releasePrice;
            part.buyDate = 20080101;
            AllItems.instance.ItemsInInventory[type].Add(part);
        }
        AllItems.instance.SaveItemInventory();
        Open(0);
    }

    protected static Inventory Inventory { get { return GameObject.Find("Inventory").GetComponent<Inventory>(); } }

    protected static GameObject PartButton(string name)
    {
        return Host.Objects.First(g => g.name == "InvPart(Clone)" && g.activeInHierarchy
            && g.transform.GetChild(1).GetComponent<ItemFrame>().item.name.ToLower() == name.ToLower());
    }

    protected static string Shown(string name)
    {
        return Player.Find(name).GetComponent<Text>().text;
    }

    /// <summary>Selects a slot of the open PC, taps the named part and inserts it.</summary>
    protected static void Install(string slot, string part)
    {
        Player.Tap(slot);
        Player.Tap(PartButton(part));
        Player.Tap("Insert");
    }

    protected static void InstallWorkingPC(string pcButton = "PC1Button")
    {
        Player.Tap(pcButton);
        Install("CaseSlot", "Cooler Master Centurion 5");
        Install("BoardSlot", "ASUS P5B");
        Install("CPUSlot", "Intel Core 2 Duo E6300");
        Install("RAMSlot", "Kingston ValueRAM 2GB DDR2-800");
        Player.Tap("SlotChoice");
        Install("DiskSlot", "WD Caviar 80GB");
        Install("PSUSlot", "Corsair HX520W");
        Install("GPUSlot", "GeForce 8800 GT");
    }

    /// <summary>The parts of a working LGA775 PC with DDR2, and spares that don't fit it.</summary>
    protected static readonly (int, int)[] WorkingPC = { (6, 1), (2, 3), (5, 2), (1, 2), (3, 1), (4, 2), (0, 5) };
}
