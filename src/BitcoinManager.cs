/*
 * Tracks Bitcoin mining progress for three PCs and shows it on one slider per PC. Progress is kept
 * as a fraction: 0 means the PC is not mining, any other value means it is, and reaching 1 earns
 * one coin. The start and cancel buttons act on the PC selected in the inventory. MineBitcoinDay
 * adds progress based on the GPU, the spare PSU power and a recent benchmark, then
 * RecheckIfFullBitcoin pays out coins. Progress, coin totals and per-PC payout counts are saved in
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class BitcoinManager : MonoBehaviour 
{
	public Text BitcoinTxt;
	public Inventory InvScript;
	/// <summary>
	/// Progress toward the next coin for each of the three PCs. Values run from 0 to 1, and the
	/// nonzero checks throughout the class use this value to mean "mining".
	/// </summary>
	float[] BitcoinMine= new float[3];
	/// <summary>
	/// Saved power draw of each build. It is subtracted from the PSU rating to find the headroom
	/// bonus.
	/// </summary>
	int[] BuildPower=new int[3];
	public Slider[] BitcoinIndicators;
	public GameObject MineBitcoinsButton;
	public GameObject CancelMiningBitcoins;
	public MoveScale BitcoinAnim;
	public Date DateScript;
	/// <summary>
	/// Date of the last benchmark, unpacked in Start. A benchmark within a few days gives a +50%
	/// mining bonus.
	/// </summary>
	int DidBenchmarkYear;
	int DidBenchmarkMonth;
	int DidBenchmarkDay;

	public void Start()
	{
		for(int i=0;i<3;i++)
		{
			BitcoinMine[i]=PlayerPrefs.GetFloat("BitcoinMine"+i);
			BuildPower[i]=PlayerPrefs.GetInt("BuildPower"+i);
			RecheckPC(i);
			RefreshBitcoinStatus();
		}
		RecheckIfFullBitcoin ();
		// The stored value is packed as year*10000 + month*100 + day, so %100 yields the day and
		// /100 %100 yields the month.
		int benchmarkDate=PlayerPrefs.GetInt ("didBenchmarkDate",20080101);
		DidBenchmarkDay=benchmarkDate%100;
		DidBenchmarkMonth=(benchmarkDate/100)%100;
		DidBenchmarkYear=benchmarkDate/10000;
	}
	public void RecheckPC(int PCID)
	{
		// A PC that no longer qualifies has its progress cleared, so removing a required part
		// stops mining.
		if (BitcoinMine [PCID] != 0 && !CheckIfPCWorks (PCID)) 
		{
			BitcoinMine [PCID] = 0;
		}
		RefreshBitcoinStatus ();
	}
	/// <summary>
	/// Every slot except 1 and 7–11 must hold an item whose type is not -1. At least one of slots 1
	/// and 7–11 must also be filled, or the PC does not count as working.
	/// </summary>
	bool CheckIfPCWorks(int PCID)
	{
		bool hasGPU = false;
		bool PCWorks = true;
		for (int i = 0; i < 12; i++) {
			if (i != 1 && i != 7 && i != 8 && i != 9 && i != 10 && i != 11) {
				if (AllItems.instance.ItemsInSlots [PCID] [i] != null && AllItems.instance.ItemsInSlots [PCID] [i].type != -1) {
				} else {
					PCWorks = false;
					break;
				}
			} else {
				if (AllItems.instance.ItemsInSlots [PCID] [i] != null && AllItems.instance.ItemsInSlots [PCID] [i].type != -1) {
					hasGPU = true;
				}
			}
		}
		if (PCWorks) {
			PCWorks = hasGPU;
		}
		return PCWorks;
	}
	public void RecheckBitcoinMiningButton()//PC screen
	{
		if (CheckIfPCWorks (InvScript.selectedPC)) 
		{
			if (BitcoinMine [InvScript.selectedPC] != 0) 
			{
				MineBitcoinsButton.SetActive (false);
				CancelMiningBitcoins.SetActive (true);
			} 
			else 
			{
				MineBitcoinsButton.SetActive (true);
				CancelMiningBitcoins.SetActive (false);
			}
		} else 
		{
			CloseMiningButtons ();
		}
		RefreshBitcoinStatus ();
	}
	public void StartMiningBitcoins()
	{
		// 0.001 rather than 0 marks the PC as mining, because every other method treats exactly 0
		// as idle.
		BitcoinMine [InvScript.selectedPC] = 0.001f;
		RecheckBitcoinMiningButton ();
		RefreshBitcoinStatus ();
		SaveBitcoinMineValues ();
	}
	public void CancelBitcoinsMining()
	{
		BitcoinMine [InvScript.selectedPC] = 0;
		RecheckBitcoinMiningButton ();
		RefreshBitcoinStatus ();
		SaveBitcoinMineValues ();
	}
	void SaveBitcoinMineValues()
	{
		for(int i=0;i<3;i++)
		{
			PlayerPrefs.SetFloat("BitcoinMine"+i,BitcoinMine[i]);
		}
	}
	void RefreshBitcoinStatus()
	{
		for(int i=0;i<3;i++)
		{
			// The slider is hidden while its PC is idle.
			if(BitcoinMine[i]!=0)
			{
					BitcoinIndicators [i].gameObject.SetActive (true);
			}
			else 
			{
					BitcoinIndicators [i].gameObject.SetActive (false);
			}
			BitcoinIndicators[i].value=BitcoinMine[i];
		}
	}
	public void CloseMiningButtons()
	{
		MineBitcoinsButton.SetActive (false);
		CancelMiningBitcoins.SetActive (false);
	}
	public void MineBitcoinDay()
	{
		for(int i=0;i<3;i++)
		{
			// Build power is reread from PlayerPrefs on each call, so the latest saved value is
			// used.
			BuildPower[i]=PlayerPrefs.GetInt("BuildPower"+i);
			if(BitcoinMine[i]!=0)
			{
				float MinedPart=MineBitcoinAmmount(i,BuildPower[i]);
				BitcoinMine[i]+=MinedPart;
				PlayerPrefs.SetFloat("BitcoinMine"+i,BitcoinMine[i]);
				BitcoinIndicators[i].value=BitcoinMine[i];
				RecheckIfFullBitcoin();
			}
		}
	}
	void RecheckIfFullBitcoin()
	{
		for(int i=0;i<3;i++)
		{
			// Progress restarts at 0.001, not 0, so the PC keeps mining after each payout.
			if(BitcoinMine[i]>=1)
			{
				BitcoinMine[i]=0.001f;
				PlayerPrefs.SetFloat("BitcoinMine"+i,BitcoinMine[i]);
				BitcoinIndicators[i].value=BitcoinMine[i];
				AllItems.instance.Bitcoins++;
				AllItems.instance.SaveBitcoins();
				// Lifetime count of coins earned by this PC, kept under a per-PC key.
				PlayerPrefs.SetFloat("PC("+i+")BTCMined",PlayerPrefs.GetFloat("PC("+i+")BTCMined",0)+1);
			}
		}
		BitcoinTxt.text= AllItems.instance.Bitcoins.ToString();
	}
	float MineBitcoinAmmount(int PCID,int buildPower)
	{
		float Ammount=0;
		// Slot 0 is read as the GPU and slot 4 as the PSU. Both casts fail if those slots hold
		// other item types.
		GPU gpu=(GPU)AllItems.instance.ItemsInSlots[PCID][0];
		PSU psu=(PSU)AllItems.instance.ItemsInSlots[PCID][4];
		Ammount=BitcoinMiningGPU(gpu);
		float bonus = 0;
		// Example: a 650 W PSU with a build power of 300 leaves 350 W of headroom, which falls
		// into the >=300 tier and gives +10.
		if (psu.power - buildPower >= 500) 
		{
			bonus+=20;
		} else if (psu.power - buildPower >= 400) 
		{
			bonus+=15;
		} else if(psu.power - buildPower >= 300)
		{
			bonus+=10;
		} else if(psu.power - buildPower >= 200)
		{
			bonus+=5;
		} else if(psu.power - buildPower >= 100)
		{
			bonus+=3;
		}
		if (DateScript.year == DidBenchmarkYear) 
		{
			if (DateScript.month == DidBenchmarkMonth) 
			{
				if(DateScript.day - DidBenchmarkDay <= 3)
				{
					bonus+=50;
				}
			} 
			else if (DateScript.month - DidBenchmarkMonth < 2) 
			{
				// monthExample[DidBenchmarkMonth] is used as the length of the benchmark month.
				// Example: benchmark on day 28 of a 30-day month and today is day 1 of the next
				// month, so 1 + (30 - 28) = 3, which still earns the bonus.
				if(DateScript.day + (DateScript.monthExample[DidBenchmarkMonth] - DidBenchmarkDay) <= 3)
				{
					bonus+=50;
				}
			}
		}else if (DateScript.month == 1 && DateScript.year - DidBenchmarkYear == 1 && DidBenchmarkMonth == 12) 
		{
			if(DateScript.day + (DateScript.monthExample[DidBenchmarkMonth] - DidBenchmarkDay) <= 7)
			{
				bonus+=50;
			}
		}
		// The percentage becomes a multiplier: +10 headroom and +50 benchmark give 60/100 + 1 =
		// 1.6.
		bonus = bonus / 100 + 1;
		Ammount *= bonus;

		return Ammount;
	}
	float BitcoinMiningGPU(GPU gpu)
	{
		float speed=0;
		// Example (Pascal): clock 700 gives 700/7 = 100, then ×1.8 = 180. Cores 1000 give ×2.0 =
		// 2000. Bandwidth 200 gives 100 (integer division). The sum is 2280, log base 1.1 ≈ 81.1,
		// squared ×0.8 ≈ 5266, /100000 ×0.16 ≈ 0.0084 per call.
		int ClockSpeed = gpu.ClockSpeed/7;
		int cores = gpu.ShaderCores;
		switch (gpu.Architecture) 
		{
		case "TeraScale1":
			cores *= 1;
			break;		
		case "Tesla":
			cores = (int)(cores * 3.2);
			ClockSpeed = (int)(ClockSpeed * 1.3);
			break;	
		case "TeslaV2":
			cores = (int)(cores * 1.3);
			ClockSpeed = (int)(ClockSpeed * 1.15);
			break;	
		case "TeraScale2":
			cores = (int)(cores * 1.11);
			ClockSpeed = (int)(ClockSpeed * 1.15);
			break;	
		case "Fermi":
			cores = (int)(cores * 3.0);
			ClockSpeed = (int)(ClockSpeed * 1.3);
			break;	
		case "TeraScale3":
			cores = (int)(cores * 1.19);
			ClockSpeed = (int)(ClockSpeed * 1.2);
			break;
		case "GCN1stGen":
			cores = (int)(cores * 1.24);
			ClockSpeed = (int)(ClockSpeed * 1.3);
			break;	
		case "GCN2ndGen":
			cores = (int)(cores * 1.28);
			ClockSpeed = (int)(ClockSpeed * 1.33);
			break;
		case "Kepler":
			cores = (int)(cores * 2.6);
			ClockSpeed = (int)(ClockSpeed * 1.36);
			break;	
		case "GCN3rdGen":
			cores = (int)(cores * 1.3);
			ClockSpeed = (int)(ClockSpeed * 1.36);
			break;	
		case "GCN4thGen":
			cores = (int)(cores * 1.3);
			ClockSpeed = (int)(ClockSpeed * 1.4);
			break;	
		case "Maxwell":
			cores = (int)(cores * 2.3);
			ClockSpeed = (int)(ClockSpeed * 1.8);
			break;	
		case "Pascal":
			cores = (int)(cores * 2.0);
			ClockSpeed = (int)(ClockSpeed * 1.8);
			break;
		case "GCN5thGen":
			cores = (int)(cores * 2.1);
			ClockSpeed = (int)(ClockSpeed * 1.8);
			break;
		case "Volta":
			cores = (int)(cores * 2.3);
			ClockSpeed = (int)(ClockSpeed * 1.9);
			break;
		}
		speed += ClockSpeed;
		speed += cores;
		speed +=gpu.Bandwidth / 2;
		// The squared logarithm grows slowly with the summed rating, so stronger cards add
		// progressively less per call.
		speed = (Mathf.Log (speed, 1.1f)*(Mathf.Log (speed, 1.1f)*0.8f));

		speed /= 100000;
		speed *= 0.16f;
		return speed;
	}
}
