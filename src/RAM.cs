using UnityEngine;

[CreateAssetMenu(fileName="RAM", menuName="Inventory/Item/RAM")]
[System.Serializable]
public class RAM:Item
{
	public string Type;
	public int Capacity;
	public int Frequency;
	public Sprite OtherViewSprite;
}
