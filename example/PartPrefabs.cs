// The host's part prefabs for the e-shop and the benchmark: empty part objects with their
// components (entry 0 of each array unused), filled from the catalogue by the game's own
// AllItems.TransferToItemPrefs, as the game's editor tool did.
using UnityEngine;
using UnityEngine.UI;

public class PartPrefabs : MonoBehaviour
{
    public ItemPrefabs Prefabs;

    void Awake()
    {
        // Each row of all is one category of the catalogue: row 0 GPUs, 1 RAM, 2 boards, 3 data
        // drives, 4 PSUs, 5 CPUs, 6 cases. Each prefab array gets one slot per item in its row.
        Item[][] all = AllItems.instance.allItems.ToArray();
        Prefabs.GPUPrefabs = Parts<GraphicsCardInfo>("GPU", all[0].Length);
        Prefabs.RAMPrefabs = Parts<RAMInfo>("RAM", all[1].Length);
        Prefabs.MOBOPrefabs = Parts<MotherboardInfo>("Mobo", all[2].Length);
        Prefabs.DATAPrefabs = Parts<DATAInfo>("DATA", all[3].Length);
        Prefabs.PSUPrefabs = Parts<PSUInfo>("PSU", all[4].Length);
        Prefabs.CPUPrefabs = Parts<ProcessorInfo>("CPU", all[5].Length);
        // Cases are built apart from Parts because they get no PowerInfo and carry Front and Panel
        // images instead.
        Prefabs.CasePrefabs = new GameObject[all[6].Length + 1];
        for (int i = 1; i < Prefabs.CasePrefabs.Length; i++)
        {
            GameObject part = Part<Index>("Case");
            Scenes.Add<Image>("Front", part.transform);
            Scenes.Add<Image>("Panel", part.transform);
            Prefabs.CasePrefabs[i] = part;
        }
        // The prefab arrays must be filled before TransferToItemPrefs runs, since it writes
        // catalogue values into them.
        AllItems.instance.ItemPrefs = Prefabs;
        AllItems.instance.TransferToItemPrefs();
    }

    static GameObject[] Parts<T>(string tag, int count) where T : Component, new()
    {
        // For example, count 3 gives an array of length 4, and the loop fills entries 1 to 3.
        var parts = new GameObject[count + 1];
        for (int i = 1; i <= count; i++)
        {
            parts[i] = Part<T>(tag);
            parts[i].AddComponent<PowerInfo>();
        }
        return parts;
    }

    static GameObject Part<T>(string tag) where T : Component, new()
    {
        // The template is marked as a prefab, so the scripts added below run only in its copies.
        GameObject part = Scenes.Template(tag);
        part.tag = tag;
        part.AddComponent<T>();
        part.AddComponent<Image>();
        part.AddComponent<Price>();
        part.AddComponent<ReleaseDate>();
        part.AddComponent<Shipping>();
        Scenes.Text("Name", part.transform);
        return part;
    }
}
