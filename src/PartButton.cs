/*
 * On click, plays a sound and hands this button to the Buying on StoreBuyer, which is found once
 * and shared statically.
 */
using UnityEngine;

public class PartButton : MonoBehaviour
{
    public AudioSource SoundSource;
    static Buying buyScript;

    void Start()
    {
        if (buyScript == null)
        {
            buyScript = GameObject.Find("StoreBuyer").GetComponent<Buying>();
        }
    }

    public void PartSelected()
    {
        SoundSource.Play();
        buyScript.SpecInfo(gameObject);
    }


}
