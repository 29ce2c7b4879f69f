/*
 * Stores one public integer that Unity serializes and shows in the Inspector.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class index : MonoBehaviour
{
    public int indeksas;
}
