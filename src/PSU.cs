using UnityEngine;

[CreateAssetMenu(fileName="PSU", menuName="Inventory/Item/PSU")]
[System.Serializable]
public class PSU:Item
{
	
}
