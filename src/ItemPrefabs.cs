using UnityEngine;

public class ItemPrefabs : MonoBehaviour
{
    /// <summary>
    /// One prefab array per part category; each array may be empty and is filled in the Inspector.
    /// </summary>
    public GameObject[] GPUPrefabs;
    public GameObject[] RAMPrefabs;
    public GameObject[] MOBOPrefabs;
    public GameObject[] PSUPrefabs;
    public GameObject[] DATAPrefabs;
    public GameObject[] CPUPrefabs;
    public GameObject[] CasePrefabs;


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
