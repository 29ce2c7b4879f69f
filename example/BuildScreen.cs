// Scene 0, the build screen.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void BuildScene0()
    {
        Make("AllItems").AddComponent<AllItems>();
        Dropdown1 menu = Menu();
        Date date = Calendar(menu);

        BitcoinManager bitcoins = Add<BitcoinManager>("Bitcoin");
        bitcoins.BitcoinTxt = Text("Bitcoins", bitcoins.transform);
        bitcoins.BitcoinIndicators = new Slider[3];
        for (int i = 0; i < 3; i++)
        {
            bitcoins.BitcoinIndicators[i] = Add<Slider>("MiningProgress", bitcoins.transform);
        }
        bitcoins.MineBitcoinsButton = Button("MineBitcoins", bitcoins.transform, bitcoins.StartMiningBitcoins).gameObject;
        bitcoins.MineBitcoinsButton.SetActive(false);
        bitcoins.CancelMiningBitcoins = Button("CancelMining", bitcoins.transform, bitcoins.CancelBitcoinsMining).gameObject;
        bitcoins.CancelMiningBitcoins.SetActive(false);
        bitcoins.DateScript = date;
        date.BitcoinScript = bitcoins;
    }
}
