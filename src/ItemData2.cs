/*
 * Packs a list of items into parallel arrays of index, type, bought price and buy date. It keeps
 * fewer fields than ItemData, with no stats and no enhanced flag.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class ItemData2
{
    public int[] index;
    public int[] type;
    public int[] buyDate;
    public double[] boughtPrice;
    public ItemData2(List<Item> item)
    {
        index = new int[item.Count];
        type = new int[item.Count];
        boughtPrice = new double[item.Count];
        buyDate = new int[item.Count];
        for (int i = 0; i < item.Count; i++)
        {
            index[i] = item[i].index;
            type[i] = item[i].type;
            boughtPrice[i] = item[i].boughtPrice;
            buyDate[i] = item[i].buyDate;
        }
    }
}
