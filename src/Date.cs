using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// The game's calendar. The date is kept in the "year", "month" and "day" prefs (a new game starts
/// on 2008-01-01) and each month gets its "MonthEvents": one event code per day, indexed by the
/// day, with a local contest (1-11) once a week and one big contest (101-104).
/// </summary>
public class Date : MonoBehaviour
{
    public int year, month, day;
    /// <summary>Days in each month, indexed by the month number.</summary>
    public int[] monthExample = { 0, 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
    public Text dateText;
    public BitcoinManager BitcoinScript;
    public Dropdown1 MenuScript;

    void Awake()
    {
        year = PlayerPrefs.GetInt("year", 2008);
        month = PlayerPrefs.GetInt("month", 1);
        day = PlayerPrefs.GetInt("day", 1);
        if (PlayerPrefsX.GetIntArray("MonthEvents").Length <= day)
        {
            MakeMonthEvents();
        }
        SaveDate();
    }

    void Start()
    {
        // A finished benchmark sets the flag; the day passes on the return to the build screen.
        if (SceneManager.GetActiveScene().buildIndex == 0 && PlayerPrefsX.GetBool("NextDay"))
        {
            PlayerPrefsX.SetBool("NextDay", false);
            PlayerPrefs.SetInt("didBenchmarkDate", year * 10000 + month * 100 + day);
            NextDay();
        }
    }

    public void NextDay()
    {
        day++;
        if (day > monthExample[month])
        {
            day = 1;
            month++;
            if (month > 12)
            {
                month = 1;
                year++;
            }
            MakeMonthEvents();
        }
        SaveDate();
        if (day == 1)
        {
            AllItems.instance.SaveBackup();
        }
        int daysUntilRestock = PlayerPrefs.GetInt("daysuntilrestock", 7) - 1;
        if (daysUntilRestock <= 0)
        {
            PlayerPrefsX.SetBool("GenerateNewParts", true);
            daysUntilRestock = 7;
        }
        PlayerPrefs.SetInt("daysuntilrestock", daysUntilRestock);
        BitcoinScript.MineBitcoinDay();
        MenuScript.RefreshDay();
    }

    void MakeMonthEvents()
    {
        int[] events = new int[monthExample[month] + 1];
        for (int i = Random.Range(1, 8); i < events.Length; i += 7)
        {
            events[i] = Random.Range(1, 12);
        }
        events[Random.Range(1, events.Length)] = Random.Range(101, 105);
        PlayerPrefsX.SetIntArray("MonthEvents", events);
    }

    void SaveDate()
    {
        PlayerPrefs.SetInt("year", year);
        PlayerPrefs.SetInt("month", month);
        PlayerPrefs.SetInt("day", day);
        PlayerPrefs.SetInt("dayEvent", PlayerPrefsX.GetIntArray("MonthEvents")[day]);
        dateText.text = year + "-" + month + "-" + day;
    }
}
