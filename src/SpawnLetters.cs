using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The inbox: the detail texts of the letter panel and the letters placed in the scene. A read
/// letter shows dimmed and a deleted one is gone, also when the mail screen is opened again.
/// </summary>
public class SpawnLetters : MonoBehaviour
{
    public Text rewardtxt, minBenchtxt, untiltxt, MoreRequests1txt, MoreRequests2txt, MoreRequests3txt;
    public letter[] Letters;

    void Start()
    {
        for (int i = 0; i < Letters.Length; i++)
        {
            if (PlayerPrefs.GetInt("LetterDeleted" + i) == 1)
            {
                Destroy(Letters[i].gameObject);
            }
            else if (PlayerPrefs.GetInt("LetterRead" + i) == 1)
            {
                ReadLetter(i);
            }
        }
    }

    public void ReadLetter(int index)
    {
        PlayerPrefs.SetInt("LetterRead" + index, 1);
        Letters[index].GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
    }

    public void DeleteLetter(int index)
    {
        PlayerPrefs.SetInt("LetterDeleted" + index, 1);
        Destroy(Letters[index].gameObject);
    }
}
