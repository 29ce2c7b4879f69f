/*
 * Drives one letter in an inbox: Clicked opens a shared panel by setting its y scale to 1, reports
 * the letter's index to SpawnLetters as read, and fills the panel and SpawnLetters' text fields
 * with message, reward, minimum benchmark, deadline and any nonzero extra requirements. The panel
 * and SpawnLetters are found by object name in Awake and kept in static fields, so all letters
 * share them. CloseLetter collapses the panel to y scale 0; DeleteLetter passes the index to
 * SpawnLetters, then closes.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class letter : MonoBehaviour, IPointerDownHandler
{

    private bool isOpen;
    /// <summary>
    /// Static, so each letter's Awake overwrites the same reference with the same named object.
    /// </summary>
    private static RectTransform container;
    private static SpawnLetters SpawnLettersScript;

    public int thisLetterID;
    public int thisLetterindex;
    public string message;
    public int reward;
    public int minBench;
    public string until;
    public int moreRequests1;
    public int moreRequests2;
    public int moreRequests3;



    Button letterContent;


    void Awake()
    {

        container = GameObject.Find("LetterContent").transform.GetComponent<RectTransform>();

        SpawnLettersScript = GameObject.Find("SpawnLetters").GetComponent<SpawnLetters>();
    }



    public void CloseLetter()
    {

        container = GameObject.Find("LetterContent").transform.GetComponent<RectTransform>();

        // A y scale of 0 collapses the panel while leaving it active.
        Vector3 tmp = container.localScale;
        tmp.y = 0;
        container.localScale = tmp;
    }

    public void Clicked()
    {
        // All three requirement rows are hidden first so only rows with a nonzero value for this
        // letter reappear below.
        SpawnLettersScript.MoreRequests1txt.transform.parent.gameObject.SetActive(false);
        SpawnLettersScript.MoreRequests2txt.transform.parent.gameObject.SetActive(false);
        SpawnLettersScript.MoreRequests3txt.transform.parent.gameObject.SetActive(false);


        Vector3 tmp = container.localScale;
        tmp.y = 1;
        container.localScale = tmp;

        SpawnLettersScript.ReadLetter(thisLetterindex);

        container.GetChild(0).GetChild(0).GetComponent<Text>().text = message;
        SpawnLettersScript.rewardtxt.text = "我将支付: " + reward + " $";
        SpawnLettersScript.minBenchtxt.text = "最低基准分数: " + minBench;
        SpawnLettersScript.untiltxt.text = "我需要最迟日期: " + until;

        if (moreRequests1 != 0)
        {
            SpawnLettersScript.MoreRequests1txt.transform.parent.gameObject.SetActive(true);
            SpawnLettersScript.MoreRequests1txt.text = "最小 GPU 显存: " + moreRequests1 + " MB";
        }

        if (moreRequests2 != 0)
        {
            SpawnLettersScript.MoreRequests2txt.transform.parent.gameObject.SetActive(true);
            // The double cast keeps decimals, e.g. 2500 shows as 2.5.
            SpawnLettersScript.MoreRequests2txt.text = "最小 CPU 频率: " + (double)moreRequests2 / 1000 + " Ghz";
        }

        if (moreRequests3 != 0)
        {
            SpawnLettersScript.MoreRequests3txt.transform.parent.gameObject.SetActive(true);
            // Integer division truncates: 999 shows 999 GB, 1500 shows 1 TB.
            if (moreRequests3 < 1000)
            {
                SpawnLettersScript.MoreRequests3txt.text = "最小数据存储: " + moreRequests3 + " GB";
            }
            else
            {
                SpawnLettersScript.MoreRequests3txt.text = "最小数据存储: " + (moreRequests3 / 1000) + " TB";
            }
            
        }




        // ID 100 replaces the message set above with the stored "parts1" list, one entry per line;
        // IDs 100 and 10 also reset isOpen.
        switch (thisLetterID)
        {
            case 100:
                container.GetChild(0).GetChild(0).GetComponent<Text>().text = "嗨，你的航运在这里。 看看我们带来了什么\n\n";
                 for (int i = 0; i < PlayerPrefsX.GetStringArray("parts1").Length; i++)
                {
                    container.GetChild(0).GetChild(0).GetComponent<Text>().text += PlayerPrefsX.GetStringArray("parts1")[i] + "\n";
                }
                isOpen = false;
                break;

            case 10:
                isOpen = false;
                break;
        }


    }

    public void DeleteLetter()
    {
        SpawnLettersScript.DeleteLetter(thisLetterindex);
        CloseLetter();
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        // Each pointer press flips isOpen.
        if (!isOpen)
        {
            isOpen = true;
        }
        else
        {
            isOpen = false;
        }
    }

    private void OnApplicationQuit()
    {
        
    }

}
