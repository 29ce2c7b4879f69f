/*
 * Shows how many entries AllItems.instance.ItemsInBoxes holds, and keeps this object active only
 * while that count is above zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class RecheckPackagesScript : MonoBehaviour
{
    public Text CrateCountTxt;

    public void RecheckPackages()
    {
        int count = AllItems.instance.ItemsInBoxes.Count;
        CrateCountTxt.text = count.ToString();
        if (count != 0)
        {
            gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

}
