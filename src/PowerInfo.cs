/*
 * Unity component holding a Power value and an Enhanced flag, with no behaviour.
 */
using UnityEngine;

public class PowerInfo : MonoBehaviour
{
    public int Power;
    public bool Enhanced;

}
