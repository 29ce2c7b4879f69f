/*
 * Packs a list of items into parallel arrays for serialization, where index i of every array
 * describes item i. For graphic cards, RAM and CPUs it also stores a speed value and the power.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class ItemData
{
    public double[] stats;
    public int[] stats2;
    public int[] index;
    public int[] type;
    public int[] buyDate;
    public bool[] enhanced;
    public double[] boughtPrice;
    public ItemData(List<Item> item)
    {
        stats = new double[item.Count];
        stats2 = new int[item.Count];
        index = new int[item.Count];
        type = new int[item.Count];
        boughtPrice = new double[item.Count];
        buyDate = new int[item.Count];
        enhanced = new bool[item.Count];
        for (int i = 0; i < item.Count; i++)
        {
            index[i] = item[i].index;
            type[i] = item[i].type;
            boughtPrice[i] = item[i].boughtPrice;
            buyDate[i] = item[i].buyDate;
            enhanced[i] = item[i].Enhanced;
            // The item's type decides the cast, so a type 0 item must be a GPU, a type 1 item a
            // RAM and a type 5 item a CPU. Otherwise the cast throws InvalidCastException.
            switch (item[i].type)
            {
                case Item.GRAPHIC_CARD:
                    GPU a = (GPU)item[i];
                    stats[i] = a.ClockSpeed;
                    stats2[i] = a.power;
                    break;
                case Item.RAM:
                    RAM b = (RAM)item[i];
                    stats[i] = b.Frequency;
                    stats2[i] = b.power;
                    break;
                case Item.CPU:
                    CPU c = (CPU)item[i];
                    stats[i] = c.ClockSpeed;
                    stats2[i] = c.power;
                    break;
                // Other types store 0 in both stat arrays. An empty list gives arrays of length
                // zero.
                default:
                    stats[i] = 0;
                    stats2[i] = 0;
                    break;
            }
        }
    }
}
