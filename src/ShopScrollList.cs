/*
 * Fills the store's category lists with part buttons. While the GenerateNewParts flag is set (true
 * by default), Start rebuilds the stock. Every part in allItems released on or before the saved
 * game date joins that category's available pool, and a random number of picks from the pool go
 * into ItemsInStock, with repeats possible; the stock is then saved. Otherwise Start spawns
 * buttons from the saved stock. Empty categories show a restock countdown, and Buying calls
 * PartBought when a purchase empties one.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ShopScrollList : MonoBehaviour
{
    public GameObject buttonPrefab;
    public GameObject[] StorePlace;
    public Text[] RestockTxt;

    void Awake()
    {

    }

    void Start()
    {
        // The flag is cleared right after generating, so later loads reuse the saved stock.
        if (PlayerPrefsX.GetBool("GenerateNewParts", true) == true)
        {
            GenerateNewParts();
            PlayerPrefsX.SetBool("GenerateNewParts", false);
        }
        else
        {
            SpawnParts();
        }
    }

    void GenerateNewParts()
    {
        int year = PlayerPrefs.GetInt("year");
        int month = PlayerPrefs.GetInt("month");
        int day = PlayerPrefs.GetInt("day");

        AllItems.instance.AvailableItems.Clear();
        AllItems.instance.ItemsInStock.Clear();

        // Both lists are rebuilt with one inner list per allItems category, keeping the same
        // category indices.
        for(int i = 0;i < AllItems.instance.allItems.Count; i++)
        {
            AllItems.instance.ItemsInStock.Add(new List<Item>());
            AllItems.instance.AvailableItems.Add(new List<Item>());
        }

        for (int i = 0; i < AllItems.instance.allItems.Count; i++)
        {
            // Categories with no parts are skipped, so their stock stays empty.
            if (AllItems.instance.allItems[i].Length != 0 )
            {
                for (int j = 0; j < AllItems.instance.allItems[i].Length; j++)
                {
                    Item part = AllItems.instance.allItems[i][j];
                    // A releaseDate of 20080315 splits into year 2008, month 3, day 15; a part
                    // released on the current game day counts as available.
                    int item_Year = part.releaseDate / 10000;
                    int item_month = (part.releaseDate / 100)%100;
                    int item_day = part.releaseDate % 100;

                    Debug.Log(part.name);

                    if(item_Year < year)
                    {
                        AddToAvailableParts(i, j, part);
                    }
                    else if(item_Year == year)
                    {
                        if(item_month < month)
                        {
                            AddToAvailableParts(i, j, part);
                        }
                        else if(item_month == month)
                        {
                            if( item_day <= day)
                            {
                                AddToAvailableParts(i, j, part);
                            }
                        }
                    }
                }
                int partsToBeCreated = PlayerPrefs.GetInt("year") - 2003; // kiek dalis sugeneruos
                // Example: year 2010 gives partsToBeCreated 7 and mod 2. The integer Random.Range
                // excludes its max, so 2 to 6 picks are made.
                int mod = (partsToBeCreated / 2)-1;
                for (int k = 0, count = UnityEngine.Random.Range(mod, partsToBeCreated); k < count; k++)
                {
                    // Picks are drawn only from this category's available pool.
                    int newPart = UnityEngine.Random.Range(0, AllItems.instance.AvailableItems[i].Count);

                    AllItems.instance.ItemsInStock[i].Add(AllItems.instance.AvailableItems[i][newPart]);

                }


            }
        }

       

        SpawnParts();
        AllItems.instance.SaveItemStock();
    }
    /// <summary>
    /// Adds item to the available list of the category given by the first argument.
    /// </summary>
    void AddToAvailableParts(int j, int i, Item item)
    {
        AllItems.instance.AvailableItems[j].Add(item);
    }

    /// <summary>
    /// Makes one button per stock entry under the StorePlace with the same category index, so
    /// StorePlace and RestockTxt need one entry per category.
    /// </summary>
    void SpawnParts()
    {
        int daystillRestock = PlayerPrefs.GetInt("daysuntilrestock", 7);

        for (int j=0; j < AllItems.instance.ItemsInStock.Count; j++)
        {
            for (int i = 0; i < AllItems.instance.ItemsInStock[j].Count; i++)
            {
                // A button is still created for a null entry and keeps the prefab's texts.
                GameObject newButton = Instantiate(buttonPrefab, StorePlace[j].transform, false);
                if (AllItems.instance.ItemsInStock[j][i] != null)
                {
                    Item part = AllItems.instance.ItemsInStock[j][i];
                    part.GetNewerPrice();
                    newButton.transform.GetChild(0).GetComponent<ItemFrame>().item = part; // ItemFrame -> item
                    newButton.transform.GetChild(2).GetComponent<Text>().text = "价格: " + part.currentPrice;
                    newButton.transform.GetChild(3).GetComponent<Text>().text = part.name;

                    // Category 6 holds cases, which are cast to PCCASE to show front and panel
                    // layers on the thumbnail.
                    if (j == 6)
                    {
                        PCCASE _case = (PCCASE)part;
                        newButton.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                        newButton.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                        newButton.transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = _case.spriteFront;
                        newButton.transform.GetChild(0).GetChild(1).GetComponent<Image>().sprite = _case.spritePanel;
                    }
                } else
                {
                    Debug.Log("AllItems.instance.ItemsInStock nera priskirta daikto");
                }
            }

            // Pasirasyti laika iki restocko
            if (AllItems.instance.ItemsInStock[j].Count == 0 )
            {
                // The count is appended to the label's existing text, giving for example "7 days"
                // when no restock value is saved.
                RestockTxt[j].text += daystillRestock + " days";
                RestockTxt[j].gameObject.SetActive(true);
            }

        }




    }

    /// <summary>
    /// Called by Buying after a part leaves the stock. part.type is the category index, the same
    /// one used for ItemsInStock and RestockTxt.
    /// </summary>
    public void PartBought(Item part)
    {
        int daystillRestock = PlayerPrefs.GetInt("daysuntilrestock", 7);
        if (AllItems.instance.ItemsInStock[part.type].Count == 0)
        {
            RestockTxt[part.type].text += daystillRestock + " days";
            RestockTxt[part.type].gameObject.SetActive(true);
        }
    }
}
