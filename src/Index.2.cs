/*
 * Unity component storing one int index and an Insertable flag defaulting to true.
 */
using UnityEngine;

public class Index : MonoBehaviour
{
    public int index;
    public bool Insertable = true;

}
