/*
 * Unity component holding inspector-set values, including a sprite and an Insertable flag that
 * defaults to true.
 */
using UnityEngine;

public class GraphicsCardInfo : MonoBehaviour
{
    public int VRAM;
    public int ClockSpeed;
    public int ShaderCores;
    public int Bandwidth;
    public string MemoryType;
    public int Index;
    public Sprite OtherViewSprite;
    public string Architecture;
    public bool Insertable = true;
}
