/*
 * Unity component holding inspector-set flags, counts, a double clock speed and an Insertable flag
 * defaulting true.
 */
using UnityEngine;

public class ProcessorInfo : MonoBehaviour
{
    public bool Hyperthreading, TurboBoost, K, T;
    public int Cores, PowerConsumption;
    public double ClockSpeed;
    public string Socket;
    public int Index;
    public bool Insertable = true;
}
