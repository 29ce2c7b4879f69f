/*
 * Data asset for a motherboard. CPUOverclocking is read by the overclock screen to raise its
 * limits.
 */
using UnityEngine;

[CreateAssetMenu(fileName="MOBO", menuName="Inventory/Item/MOBO")]
[System.Serializable]
public class MOBO:Item
{
	public bool CPUOverclocking;
	public bool DualChannelRAM;
	public string CPUSocket;
	public string DIMMType;
	public string PCIType;
	public string SATA;
	public int DIMMs;
	public int PCIx;
}
