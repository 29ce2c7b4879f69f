/*
 * Data asset for a graphics card, giving the clock, shader core count, bandwidth and architecture
 * string that the mining formula reads.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "NewItem", menuName = "Inventory/Item/GPU")]
[System.Serializable]
public class GPU:Item
{
	public int VRAM;
	public int ClockSpeed;
	public int ShaderCores;
	public int Bandwidth;
	public string MemoryType;
	public Sprite OtherViewSprite;
	public string Architecture;
}
