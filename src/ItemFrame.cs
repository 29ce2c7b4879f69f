/*
 * Shows an item's sprite in a UI Image, or restores the original empty sprite when there is no
 * item. For GPU, RAM and CPU it toggles the sibling at index 2 according to Enhanced. For cases it
 * fills two child images with the front and panel sprites.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemFrame : MonoBehaviour 
{
	public Item item;
	public Sprite emptySprite;
	/// <summary>
	/// The Image's starting sprite is captured as the empty sprite unless one was assigned, so
	/// clearing the item can restore it.
	/// </summary>
	void Awake()
	{
		if (emptySprite==null) 
		{
			emptySprite=GetComponent<Image> ().sprite;
		}
	}
	void Start()
	{
		Recheck ();
	}
	public void Recheck()
	{
		if (item!=null) 
		{
			if (item.sprite != null) 
			{
				GetComponent<Image> ().sprite = item.sprite;
			}
			if(item.type==Item.GRAPHIC_CARD||item.type==Item.RAM||item.type==Item.CPU)
			{
				// Sibling index 2 of the parent serves as the Enhanced marker, and it is toggled
				// only if it has an Image.
				if(transform.parent.GetChild(2)!=null&&transform.parent.GetChild(2).GetComponent<Image>()!=null)
				{
					if(item.Enhanced)
					{
						transform.parent.GetChild(2).gameObject.SetActive(true);
					}
					else
					{
						transform.parent.GetChild(2).gameObject.SetActive(false);
					}
					
				}
			}
			if(item.type==Item.CASE)
			{
				PCCASE pccase = (PCCASE)item;
				// Child 0 takes the case's front sprite and child 1 its panel sprite. Each
				// DeactivateSelf is then rechecked so it reacts to the new sprite.
				transform.GetChild(0).GetComponent<Image>().sprite=pccase.spriteFront;
				transform.GetChild(1).GetComponent<Image>().sprite=pccase.spritePanel;
				if(transform.GetChild(0).GetComponent<DeactivateSelf>()!=null)
				{
					transform.GetChild(0).GetComponent<DeactivateSelf>().Recheck();
				}
				if(transform.GetChild(1).GetComponent<DeactivateSelf>()!=null)
				{
					transform.GetChild(1).GetComponent<DeactivateSelf>().Recheck();
				}
			}
		} 
		else 
		{
			if (emptySprite != null) 
			{
				GetComponent<Image> ().sprite = emptySprite;
			}
		}
	}
}
