/*
 * Data asset for a CPU part, adding core count, clock speed in GHz, socket and feature flags to
 * the base item.
 */
using UnityEngine;

[CreateAssetMenu(fileName="CPU", menuName="Inventory/Item/CPU")]
[System.Serializable]
public class CPU:Item
{
	public bool Hyperthreading;
	public bool TurboBoost;
	public bool K;
	public bool T;
	public int Cores;
	public double ClockSpeed;
	public string Socket;
}
