/*
 * Unity component holding inspector-set flags, text values and counts; Insertable defaults to true
 * and nothing else runs.
 */
using UnityEngine;

public class MotherboardInfo : MonoBehaviour
{
    public bool CPUOverclocking;
    public bool DualChannelRAM;
    public string CPUSocket;
    public string DIMMType;
    public string PCIType;
    public string SATA;
    public int DIMMs;
    public int PCIx;
    public int Index;
    public bool Insertable = true;
}
