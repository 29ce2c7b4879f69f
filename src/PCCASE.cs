using UnityEngine;

[CreateAssetMenu(fileName="CASE", menuName="Inventory/Item/CASE")]
[System.Serializable]
public class PCCASE:Item 
{
	public Sprite spriteFront;
	public Sprite spritePanel;
}
