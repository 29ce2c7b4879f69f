/*
 * Unity component with a single public bool, isOverclocked, and no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class Overclock : MonoBehaviour
{
    public bool isOverclocked;
}
