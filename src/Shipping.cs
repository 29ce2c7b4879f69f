/*
 * Only when the active scene has build index 4, shows howLong in a shipping-days label at startup.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Shipping : MonoBehaviour
{
    public int howLong;
    Text howLongText;

    // Start is called before the first frame update
    void Start()
    {
        if(SceneManager.GetActiveScene().buildIndex==4)
        {
            // GetChild is zero-based, so the parent needs at least four children, the fourth
            // holding a Text.
            howLongText = gameObject.transform.parent.GetChild(3).GetComponent<Text>();
            howLongText.text = "运送 " + howLong + " 天";
        }

    }
}
