/*
 * A per-object price that drops by 15% of the base for each full half year since the part's
 * ReleaseDate, up to four half years (60% off), then rounds to cents. Start reprices and labels it
 * in scene 1, and in scene 4 adds 20% on top.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Price : MonoBehaviour {
    public double price;
    public double boughtPrice;
    Text priceText;
    public bool newPrice = false;

    public int buyDate;

    public double discountAmmount = 0.15; // discount every half year * ammount 
    


    void Start()
    {
        if(SceneManager.GetActiveScene().buildIndex == 1)
        {
            GetNewerPrice();
            priceText = gameObject.transform.parent.GetChild(1).GetComponent<Text>();
            priceText.text = price + "$";
        }
        if (SceneManager.GetActiveScene().buildIndex == 4)
        {
            GetNewerPrice();
            
            price += price * 0.2;

            price = (Mathf.Round((float)price * 100)) / 100;

            priceText = transform.parent.GetChild(4).GetComponent<Text>();
            priceText.text = price + "$";
        }



    }

    public void GetNewerPrice()
    {
        if (!newPrice)
        {
            int In_Year = PlayerPrefs.GetInt("year");
            int In_month = PlayerPrefs.GetInt("month");
            int Release_Year = gameObject.GetComponent<ReleaseDate>().year;
            int Release_month = gameObject.GetComponent<ReleaseDate>().month;

            // Example: released in 2010 month 1 with a game date of 2011 month 8 gives 19 months
            // and 3 half years, so 100 becomes 100 - 100 * 0.45 = 55, and 66 in scene 4.
            int monthsPassed = (In_Year * 12 + In_month) - (Release_Year * 12 + Release_month);
            int halfYearsPassed = monthsPassed / 6;
            Debug.Log(gameObject.name + ": " + halfYearsPassed);
            

            
            if (halfYearsPassed >= 4) // 4 * 6 = 2 years | 2 years * 12 mnth = 24 mnth
            {
                price = price - (price * (discountAmmount * 4));

            }
            else
            {
                price = price - (price * (discountAmmount * halfYearsPassed));
            }
            price = (Mathf.Round((float)price * 100)) / 100;
            // The flag makes repeat calls keep the price already discounted instead of cutting it
            // again.
            newPrice = true;
        }
    }

}
