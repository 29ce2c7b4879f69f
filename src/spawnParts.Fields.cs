using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The e-shop's scene references: the filter panels and toggles that WhichPart hides and clears,
/// the grid, the slot template and the part prefabs, and the working state of the listing.
/// </summary>
public partial class spawnParts : MonoBehaviour
{
    public GameObject kainos, MoboSocket, cpuss, moboss, Socket, Cores, coress;
    public GameObject Vram, MoboRam, GpuRam, RAMSize, RAMDimms, DATAtype, Hdd, Ssd, PSUPower;

    public Toggle hdd, ssd;
    public Toggle p300, p500, p700, p1000, p1500;
    public Toggle gb500, hddtb1, hddtb2, gb128, gb256, gb512, ssdtb1;
    public Toggle core1, core2, core4, core8, core3, core6, core10, core12, core14, core16, core18, core20;
    public Toggle gb1, gb2, gb4, gb6, gb8, gddr2, ddr3, gddr3, gddr5;
    public Toggle DDR2m, DDR3m, DDR4m, DDR2, DDR3, DDR4, ram1, ram2, ram4, ram8;
    public Toggle LGA1150, LGA1155, LGA2011, LGA1151, LGA775, Socket754, Socket939, AM2, AM3Plus, AM4, AM2Plus, AM3,
        LGA1156, LGA1366, LGA1356, LGA1567, LGA2066, TR4;
    public Toggle LGA1150m, LGA1155m, LGA2011m, LGA1151m, LGA775m, Socket754m, Socket939m, SocketAm, AM2m, AM3Plusm, AM4m,
        AM2Plusm, AM3m, LGA1156m, LGA1366m, LGA1356m, LGA1567m, LGA2066m, TR4m;

    public GameObject grid;
    public ItemPrefabs itemPrefabScript;
    public GameObject itemSlot;
    public Transform transformParent;

    bool isCoreon, isCPUon;
    /// <summary>The slots of the listing on screen; x of them, when yra is set.</summary>
    GameObject[] Inventory;
    int x;
    bool yra;
    /// <summary>The released parts of the category, 1..x.</summary>
    GameObject[] clonas;
    GameObject slot;
    ebuy ebuyScript;
    ProcessorInfo procas;
    GraphicsCardInfo vaizdo;
    MotherboardInfo motka;
    RAMInfo ramai;
    DATAInfo data;
    PSUInfo psu;

    void Awake()
    {
        clonas = new GameObject[new[] { itemPrefabScript.CPUPrefabs.Length, itemPrefabScript.GPUPrefabs.Length, itemPrefabScript.MOBOPrefabs.Length,
            itemPrefabScript.RAMPrefabs.Length, itemPrefabScript.DATAPrefabs.Length, itemPrefabScript.PSUPrefabs.Length }.Max()];
    }
}
