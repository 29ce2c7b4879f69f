/*
 * Runs the unboxing of bought items. AllItems.instance.ItemsInBoxes holds the unopened items; each
 * press of the shipment button takes the last one, moves it into the inventory, saves both lists
 * and plays one of two box animations. Items bought for under 150 use the knife box (type 2) and
 * all others the crowbar box (type 1). unboxType records which box is showing, and unboxPhase
 * counts screen taps: the first tap opens the box, the second closes it, and closing resets the
 * count to 0.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class UnboxManager : MonoBehaviour
{
    public GameObject UnboxIcon;
    public Animator Anim1_Crowbar;
    public Animator Anim1_Panel;
    public Animator Box1PartAnim;
    public Animator Box2PartAnim;
    public Animator Anim2_Knife;
    public Animator Anim2_Panel;
    public GameObject Unboxing1_Front;
    public GameObject Unboxing2_Front;
    public GameObject OpenBoxConfirm;
    public GameObject OpenBoxConfirm2;
    public GameObject ShippmentButton;
    public GameObject PartFromBox;
    public GameObject ScreenTint;
    public Inventory InventoryScript;
    public AudioSource UnboxingSound1a;
    public AudioSource UnboxingSound1b;
    public AudioSource UnboxingSound2b;

    /// <summary>
    /// 1 while the crowbar box is in use, 2 for the knife box, and 0 until the first box is shown.
    /// </summary>
    private int unboxType = 0;
    /// <summary>
    /// Taps since the box appeared: 1 opens it and 2 closes it. Any later tap does nothing until a
    /// close resets the count to 0.
    /// </summary>
    private int unboxPhase = 0;

    public Text CrateCountTxt;

    private void Start()
    {
        // Sets the crate counter and icon from the saved boxes when the scene starts.
        RecheckItemsInBoxes();
    }
    /// <summary>
    /// Shows the number of unopened items, and shows the icon only while at least one remains.
    /// </summary>
    public void RecheckItemsInBoxes()
    {
        CrateCountTxt.text = AllItems.instance.ItemsInBoxes.Count.ToString();
        if (AllItems.instance.ItemsInBoxes.Count != 0)
        {
            UnboxIcon.SetActive(true);

        }
        else
        {
            UnboxIcon.SetActive(false);
        }
    }

    public void PressedOnShippmentButton()
    {
        // Any box left from an earlier unboxing is closed first, which also resets the tap count
        // to 0.
        CloseBox1();
        Sprite box = null;
        Sprite panel = null;
        // Takes the most recently added box; the list is expected to hold at least one item here.
        Item item = AllItems.instance.ItemsInBoxes[AllItems.instance.ItemsInBoxes.Count - 1];
        Sprite sprite = item.sprite;
        string name = item.name;
        // Only case items carry the extra front and panel sprites. For any other item, box stays
        // null, and the open methods then leave those child images hidden.
        if (item.type == Item.CASE)
        {
            PCCASE casecomponent = (PCCASE)item;
             box = casecomponent.spriteFront;
             panel = casecomponent.spritePanel;
        }
        // Price picks the box: boughtPrice 149 gets the knife box, while 150 gets the crowbar box
        // and its opening sound.
        if (item.boughtPrice < 150)
        {
            OpenBox2a(sprite,box,panel,name);
        }
        else
        {
            OpenBox1a(sprite, box, panel, name);
            UnboxingSound1a.Play();
        }

        // Adds one empty category list when there are fewer lists than entries in allItems, so
        // that item.type can index into it; at most one list is added per call.
        if (AllItems.instance.ItemsInInventory.Count < AllItems.instance.allItems.Count)
        {
            AllItems.instance.ItemsInInventory.Add(new List<Item>());
        }
        AllItems.instance.ItemsInInventory[item.type].Add(item);
        // Passes the item's type and its index, which is the last position in its category list.
        InventoryScript.SpawnOneItem(item.type, AllItems.instance.ItemsInInventory[item.type].Count-1);

        // The item leaves the boxes, the counter is refreshed, and both collections are saved.
        AllItems.instance.ItemsInBoxes.Remove(item);
        RecheckItemsInBoxes();
        AllItems.instance.SaveItemInventory();
        AllItems.instance.SaveItemsInBoxes();
    }
    
    #region Anim1
    /// <summary>
    /// Prepares the crowbar box: it sets the item's name on the front and the item's sprite on the
    /// part. The case front and panel sprites go on the part's first two children only when sprite2
    /// is given; those children are hidden first so a previous case's sprites do not remain.
    /// </summary>
    public void OpenBox1a(Sprite sprite,Sprite sprite2,Sprite sprite3,string name)
    {
        Box1PartAnim.transform.GetChild(0).gameObject.SetActive(false);
        Box1PartAnim.transform.GetChild(1).gameObject.SetActive(false);
        Unboxing1_Front.transform.parent.gameObject.SetActive(true);
        Unboxing1_Front.transform.GetChild(0).GetComponent<Text>().text = name;
        unboxType = 1;
        Box1PartAnim.gameObject.GetComponent<Image>().sprite = sprite;
        if (sprite2 != null)
        {
            Box1PartAnim.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            Box1PartAnim.transform.GetChild(1).gameObject.SetActive(true);
            Box1PartAnim.gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = sprite2;
            Box1PartAnim.gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().sprite = sprite3;
        }
        Anim1_Crowbar.Play("CrowbarUnboxingA",0);
        OpenBoxConfirm.SetActive(true);
        ScreenTint.SetActive(true);
    }
    /// <summary>
    /// Same setup for the knife box, which plays its idle knife and panel animations until the
    /// first tap.
    /// </summary>
    public void OpenBox2a(Sprite sprite, Sprite sprite2, Sprite sprite3, string name)
    {
        Box2PartAnim.gameObject.transform.GetChild(0).gameObject.SetActive(false);
        Box2PartAnim.transform.GetChild(1).gameObject.SetActive(false);
        Unboxing2_Front.transform.parent.gameObject.SetActive(true);
        Unboxing2_Front.transform.GetChild(0).GetComponent<Text>().text = name;
        ScreenTint.SetActive(true);
        unboxType = 2;
        OpenBoxConfirm2.SetActive(true);
        Box2PartAnim.gameObject.GetComponent<Image>().sprite = sprite;
        if (sprite2 != null)
        {
            Box2PartAnim.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            Box2PartAnim.transform.GetChild(1).gameObject.SetActive(true);
            Box2PartAnim.gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = sprite2;
            Box2PartAnim.gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().sprite = sprite3;
        }
        Anim2_Knife.Play("KnifeUnboxingIdle", 0);
        Anim2_Panel.Play("Box2PanelUnboxingIdle", 0);
    }

    /// <summary>
    /// First tap on the knife box: it plays the cut and keeps the part in the box, then PartMoveUP
    /// lifts the part one second later.
    /// </summary>
    public void OpenBox2b()
    {
        UnboxingSound2b.Play();
        Box2PartAnim.gameObject.SetActive(true);
        Anim2_Knife.Play("KnifeUnboxingA", 0);
        Anim2_Panel.Play("Box2PanelUnboxingB", 0);
        Box2PartAnim.Play("StayInBox",0);
        Invoke("PartMoveUP", 1);
    }

    /// <summary>
    /// With unboxType 2, the first tap makes the phase 1 and calls OpenBox2b, and the second makes
    /// it 2 and calls CloseBox2. Taps made while unboxType is still 0 only raise the count.
    /// </summary>
    public void PressedOnScreenUnboxing()
    {
        unboxPhase += 1;
        if (unboxType == 1)
        {
            if (unboxPhase == 1)
            {
                OpenBox1b();
            }
            else if (unboxPhase == 2)
            {
                CloseBox1();
            }
        }
        else if (unboxType == 2)
        {
            if (unboxPhase == 1)
            {
                OpenBox2b();
            }
            else if (unboxPhase == 2)
            {
                CloseBox2();
            }
        }
    }

    /// <summary>
    /// First tap on the crowbar box: it plays the prying animations and lifts the part straight
    /// away rather than after a delay.
    /// </summary>
    public void OpenBox1b()
    {
        UnboxingSound1b.Play();
        Anim1_Crowbar.Play("CrowbarUnboxingB", 0);
        Anim1_Panel.Play("BoxPanelUnboxingB", 0);
        PartFromBox.SetActive(true);
        Box1PartAnim.Play("MoveUp", 0);
    }

    /// <summary>
    /// Returns the knife box to idle, hides it and the tint, and resets the tap count.
    /// </summary>
    public void CloseBox2()
    {
        ScreenTint.SetActive(false);
        Box2PartAnim.Play("StayInBox", 0);
        Anim2_Panel.Play("Box2PanelUnboxingIdle", 0);
        Box2PartAnim.gameObject.SetActive(false);
        OpenBoxConfirm2.SetActive(false);
        Unboxing2_Front.transform.parent.gameObject.SetActive(false);
        unboxPhase = 0;
    }
    /// <summary>
    /// Also calls CloseBox2, so this one call resets both boxes; PressedOnShippmentButton relies on
    /// that to clear whichever box is showing.
    /// </summary>
    public void CloseBox1()
    {
        Box1PartAnim.Play("StayInBox", 0);
        Anim1_Panel.Play("BoxPanelUnboxingIdle", 0);
        Unboxing1_Front.transform.parent.gameObject.SetActive(false);
        OpenBoxConfirm.SetActive(false);
        Box1PartAnim.gameObject.SetActive(false);
        unboxPhase = 0;
        CloseBox2();
        ScreenTint.SetActive(false);
    }

    /// <summary>
    /// Plays MoveUp on the crowbar part when unboxType is 1, and on the knife part for any other
    /// value.
    /// </summary>
    public void PartMoveUP()
    {
        if (unboxType == 1)
        {
            Box1PartAnim.Play("MoveUp", 0);

        }
        else
        {
            Box2PartAnim.Play("MoveUp", 0);
        }
    }

    #endregion

}
