/*
 * Slides the store category lists and the part info panel in and out. Index remembers the last
 * opened list.
 */
using UnityEngine;
using UnityEngine.UI;

public class Store : MonoBehaviour {
    public MoveTowards PartInfoAnim;
    public MoveTowards[] StoreListAnim;
    int Index;
    public GameObject ItemPrefs;
    public void PressedOnItemStore(int index)
    {
        Index = index;
        StoreListAnim[index].MoveForward();
    }
    public void StoreQuit()
    {
        // The list at index 0 is never slid back here.
        if(Index != 0)
        {
            StoreListAnim[Index].MoveBackward();
        }
        PartInfoAnim.MoveBackward();
        
        
        
    }

    public void IfDown()
    {
        if (PartInfoAnim.moveforward == true)
        {
            PartInfoAnim.MoveBackward();

        }
        // Only lists 1 to 7 are checked, so StoreListAnim needs at least eight entries; the last
        // opened list stays out.
        for (int i = 1; i < 8; i++)
        {
            if (StoreListAnim[i].moveforward && i != Index)
            {
                StoreListAnim[i].MoveBackward();
            }
        }
    }
}
