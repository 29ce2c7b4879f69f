/*
 * Rebuilds a shop list of computer parts for the category chosen by index. It first clears every
 * filter toggle and hides all filter panels. It then destroys the slots left by the previous call
 * and collects the category's prefabs whose release date is not after the date saved in
 * PlayerPrefs. Those prefabs are gathered 1-based into clonas, priced with a markup and an age
 * reduction, and ordered cheapest first. Each one is instantiated inside a new itemSlot under
 * transformParent, with its name and specification text copied onto the slot. The fields yra, x
 * and Inventory carry the built slots from one call to the next, so the following call can destroy
 * exactly those x objects before it builds again.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class spawnParts : MonoBehaviour
{
    /// <summary>
    /// Index picks the category, matching the branch markers below: 0 CPU, 1 GPU, 2 motherboard, 3
    /// RAM, 4 storage, 5 PSU. Any other index performs only the reset part. No branch runs, slots
    /// already built stay in the scene, and yra still ends true, so x and Inventory must still
    /// describe those slots for the next call's cleanup.
    /// </summary>
    public void WhichPart(int index)
    {
        // Every call starts from the same filter state: kainos is shown, each category's filter
        // panel is hidden, and every toggle listed below is switched off, so no filter chosen for
        // the previous category carries over.
        kainos.SetActive(true);
        MoboSocket.SetActive(false);
        Vram.gameObject.SetActive(false);
        MoboRam.gameObject.SetActive(false);
        GpuRam.gameObject.SetActive(false);
        RAMSize.gameObject.SetActive(false);
        RAMDimms.gameObject.SetActive(false);
        DATAtype.gameObject.SetActive(false);
        Hdd.gameObject.SetActive(false);
        Ssd.gameObject.SetActive(false);
        PSUPower.gameObject.SetActive(false);
        cpuss.SetActive(false);
        moboss.SetActive(false);
        Socket.SetActive(false);
        Cores.SetActive(false);
        coress.SetActive(false);

        isCoreon = false;
        isCPUon = false;

        // Assigning isOn on a Unity UI Toggle raises its onValueChanged when the value actually
        // changes. Any listeners therefore run during this reset, while the old slots are still in
        // place and before the new list exists.
        hdd.isOn = false;
        ssd.isOn = false;

        p300.isOn = false;
        p500.isOn = false;
        p700.isOn = false;
        p1000.isOn = false;
        p1500.isOn = false;

        gb500.isOn = false;
        hddtb1.isOn = false;
        hddtb2.isOn = false;
        gb128.isOn = false;
        gb256.isOn = false;
        gb512.isOn = false;
        ssdtb1.isOn = false;

        core1.isOn = false;
        core2.isOn = false;
        core4.isOn = false;
        core8.isOn = false;
        core3.isOn = false;
        core6.isOn = false;
        core10.isOn = false;
        core12.isOn = false;
        core14.isOn = false;
        core16.isOn = false;
        core18.isOn = false;
        core20.isOn = false;

        gb1.isOn = false;
        gb2.isOn = false;
        gb4.isOn = false;
        gb6.isOn = false;
        gb8.isOn = false;
        gddr2.isOn = false;
        ddr3.isOn = false;
        gddr3.isOn = false;
        gddr5.isOn = false;

        DDR2m.isOn = false;
        DDR3m.isOn = false;
        DDR4m.isOn = false;
        DDR2.isOn = false;
        DDR3.isOn = false;
        DDR4.isOn = false;
        ram1.isOn = false;
        ram2.isOn = false;
        ram4.isOn = false;
        ram8.isOn = false;

        LGA1150.isOn = false;
        LGA1155.isOn = false;
        LGA2011.isOn = false;
        LGA1151.isOn = false;
        LGA775.isOn = false;
        Socket754.isOn = false;
        Socket939.isOn = false;
        AM2.isOn = false;
        AM3Plus.isOn = false;
        AM4.isOn = false;
        AM2Plus.isOn = false;
        AM3.isOn = false;
        LGA1156.isOn = false;
        LGA1366.isOn = false;
        LGA1356.isOn = false;
        LGA1567.isOn = false;
        LGA2066.isOn = false;
        TR4.isOn = false;

        LGA1150m.isOn = false;
        LGA1155m.isOn = false;
        LGA2011m.isOn = false;
        LGA1151m.isOn = false;
        LGA775m.isOn = false;
        Socket754m.isOn = false;
        Socket939m.isOn = false;
        SocketAm.isOn = false;
        AM2m.isOn = false;
        AM3Plusm.isOn = false;
        AM4m.isOn = false;
        AM2Plusm.isOn = false;
        AM3m.isOn = false;
        LGA1156m.isOn = false;
        LGA1366m.isOn = false;
        LGA1356m.isOn = false;
        LGA1567m.isOn = false;
        LGA2066m.isOn = false;
        TR4m.isOn = false;

        // The dropdown returns to its first option. As with the toggles, a changed value raises
        // the dropdown's onValueChanged here.
        kainos.GetComponent<Dropdown>().value = 0;

        // Each category repeats two steps. If a list was built before (yra), its x slots are
        // destroyed and yra is cleared, and then the new list is built. Destroy removes the slot
        // together with the part instance parented under it. It takes effect at the end of the
        // frame, so the old slots still sit under transformParent while the new ones are added in
        // this same call.
        if (index == 0)//////CPU
        {
            if (yra == true)
            {
                // x must still equal the number of slots the last build stored in Inventory. It is
                // reset only when a new build starts, so nothing may change x between calls.
                for (int i = 0; i < x; i++)
                {
                    Destroy(Inventory[i]);
                }
                yra = false;
            }

        }
        // Saved in-game date used by the release filter. If the keys were never saved, GetInt
        // returns 0, and no part with a positive release year passes, which leaves an empty list.
        int year = PlayerPrefs.GetInt("year");
        int month = PlayerPrefs.GetInt("month");
        int day = PlayerPrefs.GetInt("day");
        if (index == 0 && yra == false)
        {
            // Grid top padding differs by category: 815 for CPUs and motherboards, 900 for the
            // other four.
            grid.GetComponent<GridLayoutGroup>().padding.top = 815;
            // This first array is sized to the prefab count only to bound the filter loop. It is
            // replaced by an array of exactly x slots once the count is known. Prefab index 0 is
            // never read, because the loop starts at 1.
            Inventory = new GameObject[itemPrefabScript.CPUPrefabs.Length];
            // x counts accepted prefabs and is also the 1-based write index into clonas, so the
            // first match goes to clonas[1] and clonas[0] is left as it was. Because x can reach
            // Length - 1, clonas needs at least as many entries as the prefab array.
            x = 0;
            for (int i = 1; i < Inventory.Length; i++)
            {
                ReleaseDate releaseInstance = itemPrefabScript.CPUPrefabs[i].GetComponent<ReleaseDate>();
                
                // CPU-only window: while the saved year is 2017 or earlier, a CPU is considered
                // only if its release year is at most 3 years behind, compared by year alone.
                // Example: in 2010 a 2007 CPU passes (2010 - 2007 = 3) and a 2006 one is dropped
                // (4). From 2018 on, the window no longer applies and every released CPU is
                // considered.
                if (year - releaseInstance.year <= 3 || year > 2017)
                {
                    // The release date is compared field by field. An earlier year passes; the
                    // same year needs an earlier month, or the same month with a day not after
                    // today. Example with saved date 2010-05-12: 2009-12-31 and 2010-05-12 pass,
                    // while 2010-05-13 and 2010-06-01 do not.
                    if (releaseInstance.year < year)
                    {
                        x++;
                        clonas[x] = itemPrefabScript.CPUPrefabs[i];
                    }
                    else if (releaseInstance.year == year)
                    {
                        if (releaseInstance.month < month)
                        {
                            x++;
                            clonas[x] = itemPrefabScript.CPUPrefabs[i];
                        }
                        else if (releaseInstance.month == month && releaseInstance.day <= day)
                        {
                            x++;
                            clonas[x] = itemPrefabScript.CPUPrefabs[i];
                        }
                    }
                }
            }
            // prices is 1-based to line up with clonas, so entry 0 stays 0 and is never read.
            // These prices are local and only decide the display order.
            double[] prices = new double[x + 1];
            // CPU pricing takes its markup from each prefab's discountAmmount, and its age
            // reduction uses this fixed 0.15 per half-year step.
            double discount = 0.15;
            int curYear = PlayerPrefs.GetInt("year");
            int curMonth = PlayerPrefs.GetInt("month");
            for (int i = 1; i <= x; i++)
            {
                // The price after markup is price plus price times discountAmmount. Example: price
                // 200 with discountAmmount 0.1 gives 220.00.
                prices[i] = clonas[i].GetComponent<Price>().price;
                prices[i] += prices[i] * clonas[i].GetComponent<Price>().discountAmmount;
                // Rounding to two decimals goes through float. For example, 119.994 becomes
                // 11999.4, rounds to 11999 and yields 119.99. Mathf.Round sends an exact .5 to the
                // even neighbour.
                prices[i] = Mathf.Round((float)prices[i] * 100.0f) / 100.0f;

                int year1 = clonas[i].GetComponent<ReleaseDate>().year;
                int month1 = clonas[i].GetComponent<ReleaseDate>().month;
                // Age is counted in whole half-years: both dates become month counts, and the
                // difference is divided by 6 with integer truncation, ignoring days. Example:
                // saved 2015-08 and release 2014-01 give (24188 - 24169) / 6 = 19 / 6 = 3. The
                // release filter above keeps the difference from going negative, so value starts
                // at 0.
                int value = (curYear * 12 + curMonth - (year1 * 12 + month1)) / 6;
                // The reduction is capped at four half-years, which for CPUs means at most 4 *
                // 0.15 = 60% off. Continuing the example, value 3 takes 220 down by 45% to 121.00.
                if (value >= 4)
                {
                    prices[i] = prices[i] - prices[i] * (discount * 4);
                }
                else
                {
                    prices[i] = prices[i] - prices[i] * (discount * value);
                }
                prices[i] = Mathf.Round((float)prices[i] * 100.0f) / 100.0f;
            }
            // Exchange sort over the 1-based range. For each i, every j from 1 to x - 1 is
            // compared with position i and swapped when larger, moving prices and clonas together
            // so they stay paired. The result is ascending, cheapest first. Example with prices 5,
            // 2, 9, 1: after i = 1 they read 9, 2, 5, 1; after i = 2, 2, 9, 5, 1; after i = 3, 2,
            // 5, 9, 1; after i = 4, 1, 2, 5, 9.
            for (int i = 1; i <= x; i++)
            {
                for (int j = 1; j < x; j++)
                {
                    if (prices[j] > prices[i])
                    {
                        double d = prices[j];
                        prices[j] = prices[i];
                        prices[i] = d;

                        GameObject e = clonas[j];
                        clonas[j] = clonas[i];
                        clonas[i] = e;
                    }
                }
            }
            // Inventory now holds exactly x slots, matching x for the next call's cleanup. With x
            // = 0 no slot is built, but the category's filter panels are still shown.
            Inventory = new GameObject[x];
            for (int i = 0; i < x; i++)
            {
                // Each new slot is parented to transformParent. The part is taken from clonas[i +
                // 1] because clonas is 1-based while Inventory is 0-based.
                slot = Instantiate(itemSlot, new Vector3(0, 0, 0), Quaternion.identity, transformParent);
                Inventory[i] = slot;


                // With worldPositionStays false, the part keeps its local layout inside the slot
                // and is then moved to a fixed offset. Its ProcessorInfo supplies the spec fields
                // read below.
                procas = Instantiate(clonas[i + 1], slot.transform, false).GetComponent<ProcessorInfo>();
                procas.gameObject.transform.localPosition = new Vector3(-222, -4, 0);
                // The first Text in the part's own hierarchy is treated as its name. It is hidden
                // on the part and copied to the slot's second child, which must carry a Text
                // component.
                Text pavadinimas = procas.gameObject.transform.GetComponentInChildren<Text>();
                pavadinimas.enabled = false;
                slot.transform.GetChild(1).GetComponent<Text>().text = pavadinimas.text;
                // ebuyScript is overwritten on each pass, so after the loop it refers to the last
                // slot's ebuy, or keeps its earlier value when x is 0.
                ebuyScript = slot.GetComponent<ebuy>();
                string f1, f2;
                // Boolean features print as + when present and - when absent.
                if (procas.Hyperthreading == true)
                {
                    f1 = "+";
                }
                else
                {
                    f1 = "-";
                }
                if (procas.TurboBoost == true)
                {
                    f2 = "+";
                }
                else
                {
                    f2 = "-";
                }
                // The spec block goes to the first Text that GetComponentInChildren finds,
                // searching the slot itself before its children depth first. The labels are
                // hyperthreading, turbo boost, cores, power in W, clock in GHz and socket.
                slot.GetComponentInChildren<Text>().text = "超线程: " + f1 + "\n自动超频: " + f2 + "\n核心: " + procas.Cores + "\n功率: " + procas.GetComponent<PowerInfo>().Power + " W" + "\n频率: " + procas.ClockSpeed + " GHz" + "\n接口: " + procas.Socket;
            }
            // Only the CPU filter panels are shown again; the others stay hidden from the reset.
            Socket.SetActive(true);
            Cores.SetActive(true);

        }

        // GPU branch, with the same cleanup and build steps as the CPU branch but without the
        // three-year window, so every GPU released by the saved date is listed.
        if (index == 1)//////GPU
        {
            if (yra == true)
            {
                for (int i = 0; i < x; i++)
                {
                    Destroy(Inventory[i]);
                }
                yra = false;
            }

        }
        if (index == 1 && yra == false)
        {
            grid.GetComponent<GridLayoutGroup>().padding.top = 900;

            Inventory = new GameObject[itemPrefabScript.GPUPrefabs.Length];
            x = 0;
            for (int i = 1; i < Inventory.Length; i++)
            {
                ReleaseDate releaseInstance = itemPrefabScript.GPUPrefabs[i].GetComponent<ReleaseDate>();
                if (releaseInstance.year < year)
                {
                    x++;
                    clonas[x] = itemPrefabScript.GPUPrefabs[i];
                }
                else if (releaseInstance.year == year)
                {
                    if (releaseInstance.month < month)
                    {
                        x++;
                        clonas[x] = itemPrefabScript.GPUPrefabs[i];
                    }
                    else if (releaseInstance.month == month && releaseInstance.day <= day)
                    {
                        x++;
                        clonas[x] = itemPrefabScript.GPUPrefabs[i];
                    }
                }
            }
            double[] prices = new double[x + 1];
            // Compared with CPUs, the roles are swapped here: the markup is a fixed 20%, and the
            // reduction per half-year is the prefab's own discountAmmount, still capped at four
            // steps.
            double discount = 0.1;
            int curYear = PlayerPrefs.GetInt("year");
            int curMonth = PlayerPrefs.GetInt("month");
            for (int i = 1; i <= x; i++)
            {
                prices[i] = clonas[i].GetComponent<Price>().price;
                // Example: price 100 becomes 120.00; with discountAmmount 0.05 and value 3, the
                // price drops by 15% to 102.00.
                prices[i] += prices[i] * 0.2;
                prices[i] = Mathf.Round((float)prices[i] * 100.0f) / 100.0f;

                int year1 = clonas[i].GetComponent<ReleaseDate>().year;
                int month1 = clonas[i].GetComponent<ReleaseDate>().month;
                int value = (curYear * 12 + curMonth - (year1 * 12 + month1)) / 6;
                if (value >= 4)
                {
                    prices[i] = prices[i] - prices[i] * (clonas[i].GetComponent<Price>().discountAmmount * 4);
                }
                else
                {
                    prices[i] = prices[i] - prices[i] * (clonas[i].GetComponent<Price>().discountAmmount * value);
                }
                prices[i] = Mathf.Round((float)prices[i] * 100.0f) / 100.0f;
            }
            // Same ascending exchange sort as the CPU branch, with prices and clonas swapped
            // together.
            for (int i = 1; i <= x; i++)
            {
                for (int j = 1; j < x; j++)
                {
                    if (prices[j] > prices[i])
                    {
                        double d = prices[j];
                        prices[j] = prices[i];
                        prices[i] = d;

                        GameObject e = clonas[j];
                        clonas[j] = clonas[i];
                        clonas[i] = e;
                    }
                }
            }
            Inventory = new GameObject[x];
            for (int i = 0; i < x; i++)
            {
                slot = Instantiate(itemSlot, new Vector3(0, 0, 0), Quaternion.identity, transformParent);
                Inventory[i] = slot;


                // The GPU spec text reads VRAM in MB, clock in MHz, shader cores, bandwidth in
                // GB/sec, memory type and power.
                vaizdo = Instantiate(clonas[i + 1], slot.transform, false).GetComponent<GraphicsCardInfo>();
                vaizdo.gameObject.transform.localPosition = new Vector3(-222, -4, 0);
                Text pavadinimas = vaizdo.gameObject.transform.GetComponentInChildren<Text>();
                pavadinimas.enabled = false;
                slot.transform.GetChild(1).GetComponent<Text>().text = pavadinimas.text;
                ebuyScript = slot.GetComponent<ebuy>();
                slot.GetComponentInChildren<Text>().text = "显存: " + vaizdo.VRAM + " MB" + "\n频率: " + vaizdo.ClockSpeed + " MHz" + "\n着色器核心: " + vaizdo.ShaderCores + "\n带宽: " + vaizdo.Bandwidth + " GB/sec" + "\n接口: " + vaizdo.MemoryType + "\n功率: " + vaizdo.GetComponent<PowerInfo>().Power + " W";
            }
            Vram.gameObject.SetActive(true);
            GpuRam.gameObject.SetActive(true);
        }
        // The motherboard, RAM, storage and PSU branches share one pricing rule: a fixed 20%
        // markup and a fixed 0.1 reduction per half-year, capped at 40%. Example: price 100
        // released 14 months before the saved date becomes 120.00, value is 14 / 6 = 2, and 20%
        // off gives 96.00.
        if (index == 2)/////////MB
        {
            if (yra == true)
            {
                for (int i = 0; i < x; i++)
                {
                    Destroy(Inventory[i]);
                }
                yra = false;
            }

        }
        if (index == 2 && yra == false)
        {
            grid.GetComponent<GridLayoutGroup>().padding.top = 815;

            Inventory = new GameObject[itemPrefabScript.MOBOPrefabs.Length];
            x = 0;
            for (int i = 1; i < Inventory.Length; i++)
            {
                ReleaseDate releaseInstance = itemPrefabScript.MOBOPrefabs[i].GetComponent<ReleaseDate>();
                if (releaseInstance.year < year)
                {
                    x++;
                    clonas[x] = itemPrefabScript.MOBOPrefabs[i];
                }
                else if (releaseInstance.year == year)
                {
                    if (releaseInstance.month < month)
                    {
                        x++;
                        clonas[x] = itemPrefabScript.MOBOPrefabs[i];
                    }
                    else if (releaseInstance.month == month && releaseInstance.day <= day)
                    {
                        x++;
                        clonas[x] = itemPrefabScript.MOBOPrefabs[i];
                    }
                }
            }
            double[] prices = new double[x + 1];
            double discount = 0.1;
            int curYear = PlayerPrefs.GetInt("year");
            int curMonth = PlayerPrefs.GetInt("month");
            for (int i = 1; i <= x; i++)
            {
                prices[i] = clonas[i].GetComponent<Price>().price;
                prices[i] += prices[i] * 0.2;
                prices[i] = Mathf.Round((float)prices[i] * 100.0f) / 100.0f;

                int year1 = clonas[i].GetComponent<ReleaseDate>().year;
                int month1 = clonas[i].GetComponent<ReleaseDate>().month;
                // A part released 24 or more months before the saved date reaches value 4 and gets
                // the full 40% off.
                int value = (curYear * 12 + curMonth - (year1 * 12 + month1)) / 6;
                if (value >= 4)
                {
                    prices[i] = prices[i] - prices[i] * (discount * 4);
                }
                else
                {
                    prices[i] = prices[i] - prices[i] * (discount * value);
                }
                prices[i] = Mathf.Round((float)prices[i] * 100.0f) / 100.0f;
            }
            // Same ascending exchange sort; prices and clonas stay paired through each swap.
            for (int i = 1; i <= x; i++)
            {
                for (int j = 1; j < x; j++)
                {
                    if (prices[j] > prices[i])
                    {
                        double d = prices[j];
                        prices[j] = prices[i];
                        prices[i] = d;

                        GameObject e = clonas[j];
                        clonas[j] = clonas[i];
                        clonas[i] = e;
                    }
                }
            }
            Inventory = new GameObject[x];
            for (int i = 0; i < x; i++)
            {
                slot = Instantiate(itemSlot, new Vector3(0, 0, 0), Quaternion.identity, transformParent);
                Inventory[i] = slot;


                // The motherboard spec text shows overclocking and dual channel as + or -, then
                // CPU socket, DIMM type, SATA and DIMM count.
                motka = Instantiate(clonas[i + 1], slot.transform, false).GetComponent<MotherboardInfo>();
                motka.gameObject.transform.localPosition = new Vector3(-222, -4, 0);
                Text pavadinimas = motka.gameObject.transform.GetComponentInChildren<Text>();
                pavadinimas.enabled = false;
                slot.transform.GetChild(1).GetComponent<Text>().text = pavadinimas.text;
                ebuyScript = slot.GetComponent<ebuy>();
                string f1, f2;
                if (motka.CPUOverclocking == true)
                {
                    f1 = "+";
                }
                else
                {
                    f1 = "-";
                }
                if (motka.DualChannelRAM == true)
                {
                    f2 = "+";
                }
                else
                {
                    f2 = "-";
                }
                slot.GetComponentInChildren<Text>().text = "超频提升: " + f1 + "\n双通道: " + f2 + "\nCPU 接口: " + motka.CPUSocket + "\n内存接口: " + motka.DIMMType + "\n接口: " + motka.SATA + "\n内存插槽: " + motka.DIMMs;
            }
            MoboRam.gameObject.SetActive(true);
            MoboSocket.SetActive(true);
        }
        // RAM branch, following the same cleanup, filter, pricing and sort steps as the
        // motherboard branch.
        if (index == 3)/////////RAM
        {
            if (yra == true)
            {
                for (int i = 0; i < x; i++)
                {
                    Destroy(Inventory[i]);
                }
                yra = false;
            }

        }
        if (index == 3 && yra == false)
        {
            grid.GetComponent<GridLayoutGroup>().padding.top = 900;

            Inventory = new GameObject[itemPrefabScript.RAMPrefabs.Length];
            x = 0;
            for (int i = 1; i < Inventory.Length; i++)
            {
                ReleaseDate releaseInstance = itemPrefabScript.RAMPrefabs[i].GetComponent<ReleaseDate>();
                if (releaseInstance.year < year)
                {
                    x++;
                    clonas[x] = itemPrefabScript.RAMPrefabs[i];
                }
                else if (releaseInstance.year == year)
                {
                    if (releaseInstance.month < month)
                    {
                        x++;
                        clonas[x] = itemPrefabScript.RAMPrefabs[i];
                    }
                    else if (releaseInstance.month == month && releaseInstance.day <= day)
                    {
                        x++;
                        clonas[x] = itemPrefabScript.RAMPrefabs[i];
                    }
                }
            }
            double[] prices = new double[x + 1];
            double discount = 0.1;
            int curYear = PlayerPrefs.GetInt("year");
            int curMonth = PlayerPrefs.GetInt("month");
            for (int i = 1; i <= x; i++)
            {
                prices[i] = clonas[i].GetComponent<Price>().price;
                prices[i] += prices[i] * 0.2;
                prices[i] = Mathf.Round((float)prices[i] * 100.0f) / 100.0f;

                int year1 = clonas[i].GetComponent<ReleaseDate>().year;
                int month1 = clonas[i].GetComponent<ReleaseDate>().month;
                int value = (curYear * 12 + curMonth - (year1 * 12 + month1)) / 6;
                if (value >= 4)
                {
                    prices[i] = prices[i] - prices[i] * (discount * 4);
                }
                else
                {
                    prices[i] = prices[i] - prices[i] * (discount * value);
                }
                prices[i] = Mathf.Round((float)prices[i] * 100.0f) / 100.0f;
            }
            for (int i = 1; i <= x; i++)
            {
                for (int j = 1; j < x; j++)
                {
                    if (prices[j] > prices[i])
                    {
                        double d = prices[j];
                        prices[j] = prices[i];
                        prices[i] = d;

                        GameObject e = clonas[j];
                        clonas[j] = clonas[i];
                        clonas[i] = e;
                    }
                }
            }
            Inventory = new GameObject[x];
            for (int i = 0; i < x; i++)
            {
                slot = Instantiate(itemSlot, new Vector3(0, 0, 0), Quaternion.identity, transformParent);
                Inventory[i] = slot;


                // RAM parts are the only ones whose RectTransform is also resized inside the slot,
                // and their vertical offset is -2 rather than -4.
                ramai = Instantiate(clonas[i + 1], slot.transform, false).GetComponent<RAMInfo>();
                ramai.gameObject.transform.localPosition = new Vector3(-222, -2, 0);
                ramai.GetComponent<RectTransform>().sizeDelta = new Vector2(282, 248);
                Text pavadinimas = ramai.gameObject.transform.GetComponentInChildren<Text>();
                pavadinimas.enabled = false;
                slot.transform.GetChild(1).GetComponent<Text>().text = pavadinimas.text;
                ebuyScript = slot.GetComponent<ebuy>();
                slot.GetComponentInChildren<Text>().text = "类型: " + ramai.Type + "\n容量: " + ramai.Capacity + " GB" + "\n频率: " + ramai.Frequency + " MHZ" + "\n功率: " + ramai.GetComponent<PowerInfo>().Power + " W";
            }
            RAMSize.gameObject.SetActive(true);
            RAMDimms.gameObject.SetActive(true);
        }
        // Storage branch, with the same steps and pricing rule as the motherboard branch.
        if (index == 4)///////////Data
        {
            if (yra == true)
            {
                for (int i = 0; i < x; i++)
                {
                    Destroy(Inventory[i]);
                }
                yra = false;
            }

        }
        if (index == 4 && yra == false)
        {
            grid.GetComponent<GridLayoutGroup>().padding.top = 900;

            Inventory = new GameObject[itemPrefabScript.DATAPrefabs.Length];
            x = 0;
            for (int i = 1; i < Inventory.Length; i++)
            {
                ReleaseDate releaseInstance = itemPrefabScript.DATAPrefabs[i].GetComponent<ReleaseDate>();
                if (releaseInstance.year < year)
                {
                    x++;
                    clonas[x] = itemPrefabScript.DATAPrefabs[i];
                }
                else if (releaseInstance.year == year)
                {
                    if (releaseInstance.month < month)
                    {
                        x++;
                        clonas[x] = itemPrefabScript.DATAPrefabs[i];
                    }
                    else if (releaseInstance.month == month && releaseInstance.day <= day)
                    {
                        x++;
                        clonas[x] = itemPrefabScript.DATAPrefabs[i];
                    }
                }
            }
            double[] prices = new double[x + 1];
            double discount = 0.1;
            int curYear = PlayerPrefs.GetInt("year");
            int curMonth = PlayerPrefs.GetInt("month");
            for (int i = 1; i <= x; i++)
            {
                prices[i] = clonas[i].GetComponent<Price>().price;
                prices[i] += prices[i] * 0.2;
                prices[i] = Mathf.Round((float)prices[i] * 100.0f) / 100.0f;


                int year1 = clonas[i].GetComponent<ReleaseDate>().year;
                int month1 = clonas[i].GetComponent<ReleaseDate>().month;
                int value = (curYear * 12 + curMonth - (year1 * 12 + month1)) / 6;
                if (value >= 4)
                {
                    prices[i] = prices[i] - prices[i] * (discount * 4);
                }
                else
                {
                    prices[i] = prices[i] - prices[i] * (discount * value);
                }
                prices[i] = Mathf.Round((float)prices[i] * 100.0f) / 100.0f;
            }
            for (int i = 1; i <= x; i++)
            {
                for (int j = 1; j < x; j++)
                {
                    if (prices[j] > prices[i])
                    {
                        double d = prices[j];
                        prices[j] = prices[i];
                        prices[i] = d;

                        GameObject e = clonas[j];
                        clonas[j] = clonas[i];
                        clonas[i] = e;
                    }
                }
            }
            Inventory = new GameObject[x];
            for (int i = 0; i < x; i++)
            {
                slot = Instantiate(itemSlot, new Vector3(0, 0, 0), Quaternion.identity, transformParent);
                Inventory[i] = slot;


                data = Instantiate(clonas[i + 1], slot.transform, false).GetComponent<DATAInfo>();
                data.gameObject.transform.localPosition = new Vector3(-222, -4, 0);
                Text pavadinimas = data.gameObject.transform.GetComponentInChildren<Text>();
                pavadinimas.enabled = false;
                slot.transform.GetChild(1).GetComponent<Text>().text = pavadinimas.text;
                ebuyScript = slot.GetComponent<ebuy>();
                // StorageInGB picks the capacity unit: true prints GB and false prints TB. Type
                // "HDD" prints Speed in RPM, and any other type prints it in MB/s. Example: an HDD
                // with Storage 1 and StorageInGB false reads 1 TB.
                string temp = string.Empty;
                if (data.StorageInGB)
                {
                    temp = " GB";
                }
                else
                {
                    temp = " TB";
                }
                string speed;
                if (data.Type == "HDD")
                {
                    speed = " RPM";
                }
                else
                {
                    speed = " MB/s";
                }
                slot.GetComponentInChildren<Text>().text = "\n接口: " + data.Type + "\n容量: " + data.Storage + temp + "\n转速: " + data.Speed + speed + "\n功率: " + data.GetComponent<PowerInfo>().Power + " W";
            }
            DATAtype.gameObject.SetActive(true);
        }
        // PSU branch, with the same steps and pricing rule as the motherboard branch.
        if (index == 5)///////////PSU
        {
            if (yra == true)
            {
                for (int i = 0; i < x; i++)
                {
                    Destroy(Inventory[i]);
                }
                yra = false;
            }

        }
        if (index == 5 && yra == false)
        {
            grid.GetComponent<GridLayoutGroup>().padding.top = 900;

            Inventory = new GameObject[itemPrefabScript.PSUPrefabs.Length];
            x = 0;
            for (int i = 1; i < Inventory.Length; i++)
            {
                ReleaseDate releaseInstance = itemPrefabScript.PSUPrefabs[i].GetComponent<ReleaseDate>();
                if (releaseInstance.year < year)
                {
                    x++;
                    clonas[x] = itemPrefabScript.PSUPrefabs[i];
                }
                else if (releaseInstance.year == year)
                {
                    if (releaseInstance.month < month)
                    {
                        x++;
                        clonas[x] = itemPrefabScript.PSUPrefabs[i];
                    }
                    else if (releaseInstance.month == month && releaseInstance.day <= day)
                    {
                        x++;
                        clonas[x] = itemPrefabScript.PSUPrefabs[i];
                    }
                }
            }
            double[] prices = new double[x + 1];
            double discount = 0.1;
            int curYear = PlayerPrefs.GetInt("year");
            int curMonth = PlayerPrefs.GetInt("month");
            for (int i = 1; i <= x; i++)
            {
                prices[i] = clonas[i].GetComponent<Price>().price;
                prices[i] += prices[i] * 0.2;
                prices[i] = Mathf.Round((float)prices[i] * 100.0f) / 100.0f;


                int year1 = clonas[i].GetComponent<ReleaseDate>().year;
                int month1 = clonas[i].GetComponent<ReleaseDate>().month;
                int value = (curYear * 12 + curMonth - (year1 * 12 + month1)) / 6;
                if (value >= 4)
                {
                    prices[i] = prices[i] - prices[i] * (discount * 4);
                }
                else
                {
                    prices[i] = prices[i] - prices[i] * (discount * value);
                }
                prices[i] = Mathf.Round((float)prices[i] * 100.0f) / 100.0f;
            }
            for (int i = 1; i <= x; i++)
            {
                for (int j = 1; j < x; j++)
                {
                    if (prices[j] > prices[i])
                    {
                        double d = prices[j];
                        prices[j] = prices[i];
                        prices[i] = d;

                        GameObject e = clonas[j];
                        clonas[j] = clonas[i];
                        clonas[i] = e;
                    }
                }
            }
            Inventory = new GameObject[x];
            for (int i = 0; i < x; i++)
            {
                slot = Instantiate(itemSlot, new Vector3(0, 0, 0), Quaternion.identity, transformParent);
                Inventory[i] = slot;


                // PSU parts sit at x = -200 in the slot instead of the -222 used elsewhere, and
                // only MaximumPower is listed.
                psu = Instantiate(clonas[i + 1], slot.transform, false).GetComponent<PSUInfo>();
                psu.gameObject.transform.localPosition = new Vector3(-200, -4, 0);
                Text pavadinimas = psu.gameObject.transform.GetComponentInChildren<Text>();
                pavadinimas.enabled = false;
                slot.transform.GetChild(1).GetComponent<Text>().text = pavadinimas.text;
                ebuyScript = slot.GetComponent<ebuy>();
                slot.GetComponentInChildren<Text>().text = "功率: " + psu.MaximumPower + "W";
            }
            PSUPower.gameObject.SetActive(true);
        }

        // yra is set on every call, even for an index outside 0..5, which tells the next call to
        // destroy the x slots held in Inventory before building.
        yra = true;
    }
}
