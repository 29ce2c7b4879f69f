/*
 * Overclock screen for the GPU, RAM or CPU in the selected PC slot. Overclock sets the base value
 * from the reference item and picks a limit based on the motherboard. The slider and text field
 * then set an offset, OC, and CountOverclockChance turns it into a success chance and a power
 * estimate. ConfirmOverclock rolls against that chance: success writes the new value and power
 * into the part, failure deletes the part.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class OverclockManager : MonoBehaviour 
{
	public GameObject OverclockBoostTxt;
	int SelectedSlot;
	public Inventory InventoryScript;
	public Text OCPartNametxt;
	public Text OCInfotxt;
	public InputField OCAmmount;
	/// <summary>
	/// Base value the offset is added to: the reference clock or frequency, in MHz for CPUs as
	/// well.
	/// </summary>
	int infoBeforeOC;
	/// <summary>
	/// Offset above the base, chosen with the slider or typed in. It also sets the slider's range.
	/// </summary>
	int OC;
	int OCLimit;
	int chance;
	public Slider OCSlider;
	public SpecsManager PartSpecsScript;
	public Color GreenColor;
	public Color RedColor;
	public Text OCChancetxt;
	public Text OCTDPtxt;
	int Power;
	public GameObject WonOverclock;
	public GameObject LostOverclock;
	public xyScaleAnim MoveScript;
	Item part;
	public void Overclock(Item Part)
	{
		SelectedSlot=InventoryScript.selectedSlot;
		// The passed item is kept in part, which ConfirmOverclock later modifies. Part is then
		// replaced by the item shown in the selected slot's frame, and the switch reads that item.
		part=Part;
		OverclockBoostTxt.SetActive(false);
		int chosenValue=0;
		
		Part=InventoryScript.PCSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().item;
		MoveScript.GoForward();
		OCPartNametxt.text=Part.name;

		// Slot 2 is read as the motherboard. Its CPUOverclocking flag raises the limit for every
		// part type.
		MOBO refMOBO = (MOBO)AllItems.instance.ItemsInSlots [InventoryScript.selectedPC] [2];
		switch(Part.type)
		{
		case Item.GRAPHIC_CARD:			
			GPU gpu=(GPU)Part;
			OCInfotxt.text="Clock Speed: ";
			infoBeforeOC=gpu.ClockSpeed;
			// index is 1-based, so the reference asset is found at index - 1.
			GPU refGPU=(GPU)AllItems.instance.allItems[gpu.type][gpu.index-1];
			Power=refGPU.power;
			if(!Part.Enhanced)
			{
				chosenValue=refGPU.ClockSpeed;
			}
			else
			{
				// Enhanced parts start higher: +200 MHz for GPUs, +300 for RAM and +250 for CPUs.
				chosenValue=refGPU.ClockSpeed+200;
			}
			
			if(refMOBO.CPUOverclocking)
             {
                 OCLimit=160;
				OverclockBoostTxt.SetActive(true);
             }
             else
             {
                 OCLimit=140;
             }
		break;
		case Item.RAM:
			RAM ram=(RAM)Part;
			OCInfotxt.text="Frequency: ";
			infoBeforeOC=ram.Frequency;
			RAM refRAM=(RAM)AllItems.instance.allItems[ram.type][ram.index-1];
			Power=refRAM.power;
			if(!Part.Enhanced)
			{
				chosenValue=refRAM.Frequency;
			}
			else
			{
				chosenValue=refRAM.Frequency+300;
			}
			
			if(refMOBO.CPUOverclocking)
             {
                 OCLimit=400;
				 OverclockBoostTxt.SetActive(true);
             }
             else
             {
                 OCLimit=350;
             }
		break;
		case Item.CPU:
			CPU cpu=(CPU)Part;
			OCInfotxt.text="Clock Speed: ";
			// The CPU clock is stored in GHz and converted to integer MHz, so 3.6 becomes 3600.
			infoBeforeOC=(int)(cpu.ClockSpeed * 1000);
			CPU refCPU=(CPU)AllItems.instance.allItems[cpu.type][cpu.index-1];
			Power=refCPU.power;
			if(!Part.Enhanced)
			{
				chosenValue= (int)(refCPU.ClockSpeed*1000);
			}
			else
			{
				chosenValue=(int)(refCPU.ClockSpeed*1000)+250;
			}
			
			if(refMOBO.CPUOverclocking)
             {
                 OCLimit=600;
				OverclockBoostTxt.SetActive(true);
             }
             else
             {
                 OCLimit=450;
             }
		break;
		}
		OCSlider.value=0;
		// The base is always the reference value, which overrides the value read from the part
		// above.
		infoBeforeOC=chosenValue;
		OCAmmount.text=infoBeforeOC.ToString();
		Debug.Log("Reference clock: "+chosenValue+"; infoBeforeOC: "+infoBeforeOC);
		CountOverclockChance();
	}
	public void CountOverclockChance()
	{
		OCAmmount.text=(OC+infoBeforeOC)+string.Empty;
		// Integer arithmetic. Example: OC 80 with a limit of 160 gives 100 - 50 = 50%, shown in
		// black. OC 0 gives 100% (green), and OC equal to the limit gives 0% (red).
		chance=100-(100*OC/OCLimit);
		OCChancetxt.text=chance+"%";
		if(chance>=80)
		{
			OCChancetxt.color=GreenColor;
		}
		else if(chance>=50)
		{
			OCChancetxt.color=Color.black;
		}
		else
		{
			OCChancetxt.color=RedColor;
		}
		OCSlider.maxValue=OCLimit;
		WonOverclock.SetActive(false);
		LostOverclock.SetActive(false);
		int newPower=Power;
		// The power estimate rises by 40% of OC for slot 0, 22% for slot 5 and 3% for RAM,
		// truncated. Example: OC 100 in slot 0 adds 40 W.
		if(SelectedSlot==5)
		{
			newPower=Power+(OC*22/100);
		}
		else if(SelectedSlot==0)
		{
			newPower=Power+(OC*40/100);
		}
		else if(part.type==Item.RAM)
		{
			newPower=Power+(OC*3/100);
		}
		OCTDPtxt.text=newPower+" W";
	}
	public void Back()
	{
		MoveScript.GoBack();
	}

	public void ConfirmOverclock()
	{
		if(InventoryScript.PCSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().item!=null&&InventoryScript.PCSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().item.index!=-1)
		{
			// Range with int bounds returns 1 to 100 inclusive, so a chance of 100 always succeeds
			// and a chance of 0 never does.
			int randomovr=UnityEngine.Random.Range(1,101);
			if(randomovr<=chance)
			{
				// The text field holds the full target value (base + OC), not the offset.
				int overcl =int.Parse(OCAmmount.text);
				// 100*OC/80 is kept only when SelectedSlot matches none of the branches below.
				int newPower=(100 *OC/80);
				
				if(SelectedSlot==5)
				{
					newPower=Power+(OC*22/100);
				}
				else if(SelectedSlot==0)
				{
					newPower=Power+(OC*40/100);
				}
				else if(SelectedSlot==1||SelectedSlot==7||SelectedSlot==8||SelectedSlot==9||SelectedSlot==10||SelectedSlot==11)
				{
					newPower=Power+(OC*3/100);
				}
				switch(part.type)
				{
				case Item.GRAPHIC_CARD:
					GPU gpu=(GPU)part;
	
					gpu.ClockSpeed=overcl;
					gpu.power=newPower;
					break;
				case Item.RAM:
				// Type values 6 and 8–11 are cast to RAM and get the same treatment.
				case 6:
				case 8:
				case 9:
				case 10:
				case 11:
					RAM ram=(RAM)part;
					ram.Frequency=overcl;
					ram.power=newPower;
					break;
				case Item.CPU:
					CPU cpu=(CPU)part;
					// MHz is converted back to GHz, so 3600 becomes 3.6.
					cpu.ClockSpeed= overcl / 1000.0;
					cpu.power=newPower;
					break;
				}
				AllItems.instance.SaveItemSlots();
				WonOverclock.SetActive(true);
				PartSpecsScript.PartSpecs(InventoryScript.PCSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot],true,false,true);
			}
			else
			{
				// A failed roll removes the part from the slot entirely.
				InventoryScript.DeletePartFromSlot(SelectedSlot);
				LostOverclock.SetActive(true);
			}
		}

		else
		{
			Back();
		}
	}
	public void OnOverclockValueWritten()
	{
		// int.Parse throws on non-numeric text. The typed absolute value is converted to an offset
		// from the base.
		OC=int.Parse(OCAmmount.text);
		OC-=infoBeforeOC;
		OCSlider.value=OC;
        CountOverclockChance();
	}
	public void OnOverclockValueSlided()
	{
		OC=(int)OCSlider.value;
		CountOverclockChance();
		
	}
}
