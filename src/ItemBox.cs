using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// An inventory button. It shows dimmed while its part cannot go into the selected PC, and a tap
/// opens the part's info, or the reason it can't go in.
/// </summary>
public class ItemBox : MonoBehaviour
{
    public UIManager UIScript;

    Item BoxItem()
    {
        return transform.GetChild(1).GetComponent<ItemFrame>().item;
    }

    public void Recheck()
    {
        GetComponent<Image>().color = BoxItem().insertable ? Color.white : new Color(1, 1, 1, 0.5f);
    }

    public void Clicked()
    {
        if (BoxItem().insertable)
        {
            UIScript.ShowPartInfoInInventory(gameObject);
        }
        else
        {
            UIScript.OpenUnableToInsertInfo(gameObject);
        }
    }
}
