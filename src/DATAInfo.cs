/*
 * Unity component that only holds inspector-set values for one object; Insertable starts true.
 */
using UnityEngine;

public class DATAInfo : MonoBehaviour
{
    public int Index;
    public bool StorageInGB;
    public string Type;
    public int Storage;
    public float Speed;
    public Sprite OtherViewSprite;
    public bool Insertable = true;
}
