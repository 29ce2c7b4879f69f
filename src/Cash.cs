/*
 * Shows the AllItems money rounded to cents with a dollar sign, at Start and whenever RefreshCash
 * is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class Cash : MonoBehaviour {
    public Text cashText;



    void Start()
    {
        RefreshCash();
    }

    public void RefreshCash()
    {
        cashText.text = (Mathf.Round(AllItems.instance.money * 100)) / 100 + "$";
    }
}
