/*
 * Defines one PC part as a ScriptableObject asset, with its price, date, power and type fields,
 * and derives a current price that falls as the part gets older.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "NewItem", menuName = "Inventory/Item")]
[System.Serializable]
public class Item : ScriptableObject
{
    /// <summary>
    /// Type codes used to index inventory lists and buttons. Other code also uses type 7, which has
    /// no constant here.
    /// </summary>
    public const int GRAPHIC_CARD = 0, RAM = 1, MOTHERBOARD = 2, STORAGE = 3, PSU = 4, CPU = 5, CASE = 6;

    public Sprite sprite;

    public string name = "New Item";
    public double releasePrice = 1;
    public double currentPrice = 1;
    public double boughtPrice = 1;
    /// <summary>
    /// Dates are stored as yyyymmdd integers. 20080101, for example, is decoded in GetNewerPrice as
    /// year 2008, month 1.
    /// </summary>
    public int releaseDate = 20080101;
    public int buyDate = 20080101;
    public int index = 1;
    public int type = -1;
    public int shipmentTime = 1;
    public int power = 1;
    /// <summary>
    /// The fraction of releasePrice taken off for each full six months since release.
    /// </summary>
    public double discountAmmount = 0.2;
    public bool insertable = true;

    bool newPrice;
    public bool Enhanced;


    public Item(int t_index)
    {
        index = t_index;
    }

    public Item()
    {

    }
    public void GetNewerPrice()
    {
        if (!newPrice)
        {
            int year = PlayerPrefs.GetInt("year");
            int month = PlayerPrefs.GetInt("month");

            int relYear = releaseDate / 10000;
            int relMonth = (releaseDate / 100) % 100;

            // Counts whole six-month steps from the release month to the saved date. A release in
            // 2008-01 with a saved date of 2009-07 gives 18 months, so i = 3 and a discount of 0.2
            // × 3 = 0.6, which leaves 40% of releasePrice.
            int i = ((year * 12 + month) - (relYear * 12 + relMonth)) / 6;
            // The discount stops after four steps. With the default rate, the price never drops
            // below 20% of releasePrice.
            if (i >= 4)
            {
                currentPrice = releasePrice - (releasePrice * (discountAmmount * 4));
            }
            else
            {
                currentPrice = releasePrice - (releasePrice * (discountAmmount * i));
            }
            // Rounds the price to two decimals through float arithmetic.
            currentPrice = Mathf.Round((float)currentPrice * 100f) / 100f;
        }
    }
}
