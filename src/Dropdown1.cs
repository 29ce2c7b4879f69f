/*
 * Runs a dropdown menu whose first child panel opens on pointer down, and drives two door
 * animators as a scene transition. Each frame, Update eases the panel's vertical scale toward open
 * or closed and hides it once collapsed. Build leaves scene 1 by closing the doors, saving the
 * "Open" flag and loading scene 0 a second later. When scene 0 wakes with that flag set, the doors
 * play open, the flag is cleared and the doors are hidden after 1.5 seconds.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class Dropdown1 : MonoBehaviour, IPointerDownHandler
{
    #region Variables
    public GameObject test;
    public Animator doorAnimL;
    public Animator doorAnimR;
    public GameObject canvas;
    RectTransform container;
    public AudioSource SwooshSound;
    bool isOpen;
    int[] MonthEvents;
    Vector3 scale;
    #endregion
    #region UnityMethods
    void Awake()
    {
        
        // The panel must be child 0, because Open, Update and RefreshDay all work through this
        // reference.
        container = transform.GetChild(0).GetComponent<RectTransform>();
        if(SceneManager.GetActiveScene().buildIndex==0)
        {

        // Clearing the flag right away means the doors play their opening only once per return
        // from scene 1.
        if (PlayerPrefsX.GetBool("Open"))
        {
                doorAnimR.gameObject.SetActive(true);
                doorAnimL.gameObject.SetActive(true);
                doorAnimR.SetBool("Open", true);
          doorAnimL.SetBool("Open", true);
          PlayerPrefsX.SetBool("Open", false);
          // Hides both doors once the open animation has had 1.5 seconds.
          Invoke("IsjunktDuris", 1.5f);
        }
        else
        {
            doorAnimR.gameObject.SetActive(false);
                doorAnimL.gameObject.SetActive(false);
        }
        }
            
      if (SceneManager.GetActiveScene().buildIndex == 1)
      {
        doorAnimR.gameObject.SetActive(true);
        doorAnimL.gameObject.SetActive(true);
        doorAnimL.SetBool("Open", true);
        doorAnimR.SetBool("Open", true);
      }
    }
    void Start()
    {
        isOpen = false;
        RefreshDay();
    }
    private void IsjunktDuris()
    {
      doorAnimL.gameObject.SetActive(false);
      doorAnimR.gameObject.SetActive(false);
    }
    public void RefreshDay()
    {
        // The saved day must be a valid index into the saved MonthEvents array.
        MonthEvents = PlayerPrefsX.GetIntArray("MonthEvents");
        int number1 = PlayerPrefs.GetInt("day");
        // Codes 1–11 and 101–104 enable the container's second button; any other code, such as 0
        // or 12, disables it.
        if (MonthEvents[number1] == 1|| MonthEvents[number1] == 2|| MonthEvents[number1] == 3 || MonthEvents[number1] == 4 || MonthEvents[number1] == 5|| MonthEvents[number1] == 6 || MonthEvents[number1] == 7|| MonthEvents[number1] == 8 || MonthEvents[number1] == 9|| MonthEvents[number1] == 10 || MonthEvents[number1] == 11 || MonthEvents[number1] == 101 || MonthEvents[number1] == 102 || MonthEvents[number1] == 103 || MonthEvents[number1] == 104)
        {
          container.GetChild(1).GetComponent<Button>().interactable = true;
      }
        else 
        {
          container.GetChild(1).GetComponent<Button>().interactable = false;
        }
    }
    #endregion
    #region Custom Methods
    public void OnPointerDown(PointerEventData eventData)
    {
      Open();
    }
    public void Open()
    {
        // Open toggles the state, so a second pointer down while open sets isOpen to false and
        // Update collapses the panel.
        isOpen = !isOpen;
        container.gameObject.SetActive(true);
        SwooshSound.Play();
    }
    public void Close()
    {
        // The sound plays only if the menu was open, so closing an already closed menu is silent.
        if (isOpen)
        {
            SwooshSound.Play();
        }
        isOpen = false;
    }
    void Update()
    {
        scale = container.localScale;
        if (scale.y >= 0.98 && isOpen)
            container.localScale = new Vector3(1f,1f,0f);
        if ((isOpen && scale.y <= 0.98) || (scale.y >= 0.02 && !isOpen))
        {
            // At 60 fps, t is about 0.25, so y goes 0, 0.25, 0.44 and so on. Lerp never reaches
            // its target exactly, so the 0.98 and 0.02 thresholds end the motion.
            scale.y = Mathf.Lerp(scale.y, isOpen ? 1 : 0, Time.deltaTime * 15);
            container.localScale = scale;
        }
        else if (!isOpen && scale.y <= 0.02)
        {
            // Open activates the panel again.
            container.gameObject.SetActive(false);
        }
    }
  public void Quit()
  {
    Application.Quit();
  }
  public void Build()
  {
    if (SceneManager.GetActiveScene().buildIndex == 1)// это магазинчик, возвращение на основной экран
    {
      doorAnimL.gameObject.SetActive(true);
       doorAnimR.gameObject.SetActive(true);
      doorAnimR.SetBool("Open", false);
      doorAnimL.SetBool("Open", false);
      doorAnimR.SetBool("Close", true);
      doorAnimL.SetBool("Close", true);
      // The next scene 0 Awake reads this flag to play the doors opening.
      PlayerPrefsX.SetBool("Open", true);
                Invoke("BuildLoad", 1f);//введен таймер на задержку перехода в 1 секунду для того чтобы анимация успевала проигратся.
    }
    else
    {
      // From any other scene, scene 0 loads at once with no door animation.
      BuildLoad();
    }
  }
  public void BuildLoad()
  {
    SceneManager.LoadScene(0);
  }
  public void Store()
  {
      doorAnimR.gameObject.SetActive(true);
      doorAnimL.gameObject.SetActive(true);
    // Unlike Build, this does not save the "Open" flag.
    doorAnimR.SetBool("Close", true);
    doorAnimL.SetBool("Close", true);
                Invoke("StoreLoad", 1f);//введен таймер на задержку перехода в 1 секунду для того чтобы анимация успевала проигратся.
    }

        private void StoreLoad()
        {
            SceneManager.LoadScene(1);
        }
  /// <summary>
  /// Benchmark, Web and Email load scenes 2, 3 and 5 at once, without the doors.
  /// </summary>
  public void Benchmark()
  {
    SceneManager.LoadScene(2);
  }
  public void Web()
  {
    SceneManager.LoadScene(3);
  }
  public void Email()
  {
    SceneManager.LoadScene(5);
  }
    #endregion
    }
