/*
 * Unity component storing an index, a MaximumPower value and an Insertable flag defaulting true.
 */
using UnityEngine;

public class PSUInfo : MonoBehaviour
{
    public int Index;
    public int MaximumPower;
    public bool Insertable = true;

}
