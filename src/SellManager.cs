/*
 * Sell dialog for an item in a PC slot or in the inventory. Opening it works out the payout: the
 * full purchase price within seven days of buying, otherwise half the current market price rounded
 * to cents. Confirming credits the money and removes the item either from the PC slot, with all
 * dependent UI and mining checks, or from the inventory list and its button.
 */
using UnityEngine;
using UnityEngine.UI;

public class SellManager : MonoBehaviour 
{
	public xyScaleAnim SellWindowAnim;
	public Date DateScript;
	public Text moneyYouGetForSelling,marketPricetxt;
	/// <summary>
	/// Payout computed by SellPartWindow and paid by ConfirmSellFromSlot, so the window must be
	/// opened first.
	/// </summary>
	double income=0;
	public Inventory InvScript;
	ItemFrame ItemFrame;
	public Cash CashScript;
	bool SellingFromSlot;
	public void SellPartWindow(ItemFrame itemFrame, bool fromSlot) 
	{
		SellingFromSlot = fromSlot;
		this.ItemFrame=itemFrame;
		// The current in-game date comes from PlayerPrefs, with each part defaulting to 0.
		int day = PlayerPrefs.GetInt ("day", 0);
		int month = PlayerPrefs.GetInt ("month", 0);
		int year = PlayerPrefs.GetInt ("year", 0);
		SellWindowAnim.GoForward ();
		Item item = itemFrame.item;
		int BoughtDay = 0, BoughtMonth = 0, BoughtYear = 0;
		// Items with no recorded purchase date get a fixed packed default. The date is unpacked as
		// year*10000 + month*100 + day.
		if (item.buyDate == 0) 
		{
			item.buyDate = 20090101;
		}
		BoughtDay=item.buyDate%100;
		BoughtMonth=(item.buyDate/100)%100;
		BoughtYear=item.buyDate/10000;

		income = 0;

		// Called before any price is read, so currentPrice is up to date for the half-price
		// branches.
		item.GetNewerPrice ();

		if (year == BoughtYear)
		{
			if (month == BoughtMonth)
			{
				if (day - BoughtDay <= 7)
				{
					income = item.boughtPrice;
				} else
				{
					income = item.currentPrice * 0.5;
					// Rounds to cents. Example: a current price of 123.457 halves to 61.7285,
					// which becomes 61.73.
					income = Mathf.Round ((float)income * 100) / 100;
				}
			} else if (month - BoughtMonth < 2)
			{
				Debug.Log ("--//--" + BoughtMonth + " ;" + item.boughtPrice);
				// monthExample[BoughtMonth] is used as the length of the purchase month. Example:
				// bought on day 28 of a 30-day month and sold on day 3 of the next, 3 + 2 = 5
				// days, so the full price is paid.
				if (day + (DateScript.monthExample [BoughtMonth] - BoughtDay) <= 7)
				{
					income = item.boughtPrice;
				} else
				{
					income = item.currentPrice * 0.5;
					income = Mathf.Round ((float)income * 100) / 100;
				}
			} else
			{
				income = item.currentPrice * 0.5;
				income = Mathf.Round ((float)income * 100) / 100;
			}
		}
		else if (month == 1 && year - BoughtYear == 1 && BoughtMonth == 12)
		{
			if (day + (DateScript.monthExample [BoughtMonth] - BoughtDay) <= 7)
			{
				income = item.boughtPrice;
			} else
			{
				income = item.currentPrice * 0.5;
				income = Mathf.Round ((float)income * 100) / 100;
			}
		} else 
		{
			income = item.currentPrice * 0.5;
			income = Mathf.Round ((float)income * 100) / 100;
		}
		moneyYouGetForSelling.text="你会得到的: "+income+" $";
		marketPricetxt.text="市场价: "+item.currentPrice+" $";
	}
	public void ConfirmSellFromSlot()
	{
		// Nothing is paid for an empty frame or an item with index -1, but the dialog still
		// closes.
		if (ItemFrame.item != null && ItemFrame.item.index != -1) 
		{
			AllItems.instance.money+=(float)income;
			AllItems.instance.SaveMoney ();
			CashScript.RefreshCash ();
			if (SellingFromSlot) 
			{
				AllItems.instance.ItemsInSlots [InvScript.selectedPC] [InvScript.selectedSlot] = null;
				
				if (ItemFrame.item.type == Item.CASE) 
				{
					ItemFrame.transform.GetChild (0).GetComponent<Image> ().sprite = null;
					ItemFrame.transform.GetChild (0).GetComponent<DeactivateSelf> ().Recheck ();

					ItemFrame.transform.GetChild (1).GetComponent<Image> ().sprite = null;
					ItemFrame.transform.GetChild (1).GetComponent<DeactivateSelf> ().Recheck ();
				}
				InvScript.PCRepr.RemovedPartFromPC (ItemFrame.item, InvScript.selectedSlot, InvScript.selectedPC);


				if (ItemFrame.item.type == Item.GRAPHIC_CARD || ItemFrame.item.type == Item.RAM || ItemFrame.item.type == Item.CPU) 
				{
					if (ItemFrame.transform.parent.GetChild (2) != null) 
					{
						ItemFrame.transform.parent.GetChild (2).gameObject.SetActive (false);
					}
				}
				
				ItemFrame.item = null;
				ItemFrame.Recheck ();
                ItemFrame.GetComponent<DeactivateSelf> ().Recheck ();
				InvScript.SyncPC (InvScript.selectedPC);
				// After the part is gone, the PC and inventory restrictions are refreshed.
				// RecheckPC then stops mining if the PC no longer qualifies.
				InvScript.PCRestr [InvScript.selectedPC].Recheck ();
				InvScript.InvRestr.Recheck (InvScript.selectedPC);
				InvScript.BitcoinScript.RecheckPC (InvScript.selectedPC);
				AllItems.instance.SaveItemSlots ();
			} else 
			{
				AllItems.instance.ItemsInInventory [ItemFrame.item.type].Remove (ItemFrame.item);
				// Defaults to this object and is replaced by the button whose child 1 frame holds
				// the sold item.
				var ToDelete = gameObject;
				foreach (var item in InvScript.ItemButtons[ItemFrame.item.type]) 
				{
                    if (item.transform.GetChild (1).GetComponent<ItemFrame> ().item == ItemFrame.item) 
					{
						ToDelete = item;
					}
				}
				InvScript.ItemButtons [ItemFrame.item.type].Remove (ToDelete);
				// The frame's parent object is destroyed, which removes the item's UI entry.
				Destroy (ItemFrame.gameObject.transform.parent.gameObject);
				AllItems.instance.SaveItemInventory ();
			}
		}
		Cancel ();
	}
	
	public void Cancel()
	{
		SellWindowAnim.GoBack ();
	}
}
