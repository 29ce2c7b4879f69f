/*
 * Component with empty Start, Update and DestroyLetters methods, holding a SpawnLetters reference.
 */
using UnityEngine;

public class DestroyLetter : MonoBehaviour
{

    private SpawnLetters SpawnLettersScript;


    void Start()
    {
        
    }


    void Update()
    {
        
    }



    public void DestroyLetters()
    {
    }
}
