/*
 * Unity component holding inspector-set values and a sprite; Insertable defaults to true.
 */
using UnityEngine;

public class RAMInfo : MonoBehaviour
{
    public string Type;
    public int Capacity;
    public int Frequency;
    public int Index;
    public Sprite OtherViewSprite;
    public bool Insertable = true;
}
