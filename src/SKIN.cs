using UnityEngine;

[CreateAssetMenu(fileName="SKIN", menuName="Inventory/Item/SKIN")]
[System.Serializable]
public class SKIN:Item 
{
	public int BTCPrice;
}
