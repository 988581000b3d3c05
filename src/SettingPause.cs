/*
 * Runs the speed, pause and settings controls. Each speed method shows its own marker and, unless
 * paused, passes 1, 2 or 3 to EnemyManager.SetTimeScale and stores it in currentspeed. Pause
 * toggles isPausing, setting the time scale to 0 or restoring the stored speed. Setting and
 * ReturnGame open and close the settings panel over either state. The stored speed is what lets
 * leaving pause or settings return to the earlier rate.
 */
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.UI;

public class SettingPause : MonoBehaviour
{
    [SerializeField] public static SettingPause Instance;
    
    [SerializeField] public GameObject x1;
    [SerializeField] public GameObject x2;
    [SerializeField] public GameObject x3;
    [SerializeField] public GameObject pause;
    [SerializeField] public GameObject pausing;
    [SerializeField] public GameObject set;
    [SerializeField] public GameObject pauseUI;
    [SerializeField] public GameObject settingUI;


    /// <summary>
    /// True between one Pause call and the next; while set, the speed methods change the markers
    /// but not the time scale.
    /// </summary>
    [SerializeField] public bool isPausing = false;
    /// <summary>
    /// Last speed actually applied; any value other than 1 or 3 is restored as 2.
    /// </summary>
    [SerializeField] public int currentspeed = 1;
    
    
    private void Awake()
    {
        // A later instance is destroyed, and Instance keeps the first one.
        if (Instance == null)
        {
            Instance = this;
        }

        if (Instance != null && Instance != this)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
    }

    private void Start()
    {
        
    }

    private void Update()
    {
        
    }

    public void X1Speed()
    {
        settingUI.SetActive(false);
        pause.SetActive(true);
        set.SetActive(true);
        
        x2.SetActive(false);
        x1.SetActive(true);
        x3.SetActive(false);

        // While paused, neither the time scale nor currentspeed changes, so resuming uses the
        // speed stored before the pause.
        if (isPausing == false)
        {
            EnemyManager.Instance.SetTimeScale(1);
            currentspeed = 1;
        }
    }

    public void X2Speed()
    {
        settingUI.SetActive(false);
        pause.SetActive(true);
        set.SetActive(true);
        
        x1.SetActive(false);
        x2.SetActive(true);
        x3.SetActive(false);
        if (isPausing == false)
        {
            EnemyManager.Instance.SetTimeScale(2);
            currentspeed = 2;
        }
    }

    public void X3Speed()
    {
        settingUI.SetActive(false);
        pause.SetActive(true);
        set.SetActive(true);
        
        x2.SetActive(false);
        x1.SetActive(false);
        x3.SetActive(true);
        if (isPausing == false)
        {
            EnemyManager.Instance.SetTimeScale(3);
            currentspeed = 3;
        }
    }

    public void Pause()
    {
        
        
        if (isPausing == false)
        {
            isPausing = !isPausing;
            EnemyManager.Instance.SetTimeScale(0);
            pauseUI.SetActive(true);
            x1.SetActive(false);
            x2.SetActive(false);
            x3.SetActive(false);
            pausing.SetActive(true);
            set.SetActive(false);
        }
        else
        {
            // The flag is flipped before the speed call because that call only applies the time
            // scale once isPausing is false.
            isPausing = !isPausing;
            if (currentspeed == 1)
            {
                X1Speed();
            }
            else if (currentspeed == 3)
            {
                X3Speed();
            }
            else
            {
                X2Speed();
            }
            // The speed method already showed pause and set, so mainly the pause overlay needs
            // hiding here.
            pauseUI.SetActive(false);
            pausing.SetActive(false);
            set.SetActive(true);
        }
    }

    public void Setting()
    {
        // When paused, the time scale is already 0, so only the overlay is hidden; otherwise the
        // game is stopped here.
        if (isPausing == true)
        {
            pauseUI.SetActive(false);
        }
        else
        {
            EnemyManager.Instance.SetTimeScale(0);
        }
        
        set.SetActive(false);
        settingUI.SetActive(true);
        x1.SetActive(false);
        x2.SetActive(false);
        x3.SetActive(false);
        pausing.SetActive(false);
        pause.SetActive(false);

        
    }

    public void ReturnGame()
    {
        settingUI.SetActive(false);
        set.SetActive(true);
        pause.SetActive(true);
        // Closing the settings goes back to where Setting left: the pause overlay, or the stored speed.
        if (isPausing == true)
        {
            // Setting leaves isPausing unchanged, so the paused state comes back with the time
            // scale still at 0.
            pauseUI.SetActive(true);
            pausing.SetActive(true);
        }
        else if (currentspeed == 1)
        {
            X1Speed();
        }
        else if (currentspeed == 3)
        {
            X3Speed();
        }
        else
        {
            X2Speed();
        }
    }

    /// <summary>
    /// Turns off the Button components on x1, x2, pause and set; EnableButton turns the same four
    /// back on.
    /// </summary>
    public void UnableButton()
    {
        x1.GetComponent<Button>().enabled = false;
        x2.GetComponent<Button>().enabled = false;
        pause.GetComponent<Button>().enabled = false;
        set.GetComponent<Button>().enabled =false;
    }
    

    public void EnableButton()
    {
        x1.GetComponent<Button>().enabled = true;
        x2.GetComponent<Button>().enabled = true;
        pause.GetComponent<Button>().enabled = true;
        set.GetComponent<Button>().enabled =true;
    }
}
