/*
 * Data asset for a storage part: capacity, unit flag, type, speed and an alternate sprite.
 */
using UnityEngine;

[CreateAssetMenu(fileName="DATA", menuName="Inventory/Item/DATA")]
[System.Serializable]
public class DATA:Item
{
	public bool StorageInGB;
	public string Type;
	public int Storage;
	public float Speed;
	public Sprite OtherViewSprite;
}
