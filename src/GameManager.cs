/*
 * Sets up a gameplay scene when it starts. It resets the shared driving and game-state values held
 * on Constants and caches the HUD object. It then points the camera at the player-tagged car,
 * applies the stored sound setting, may show a rating prompt and asks AdsManager to load ads.
 * Saved choices come from PlayerPrefs keys such as CurrentLevel, SoundStatus and RateUsStatus.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Filled in Start, so HideEveryThing and ShowEveryThing need Start to have run first.
    /// </summary>
    GameObject hudMenu;


    void Awake()
    {
    }

    void Start()
    {
       
        // Constants is accessed statically, so these values can still hold whatever an earlier
        // scene left in them; resetting them here starts each run unpaused, not over and with
        // neutral inputs.
        Constants.isParkingComplete = false;
        Constants.isGameOver = false;
        Constants.isGamePause = false;
        Constants.steeringInput = 0f;
        Constants.reverseInput = 0f;
        Constants.brakeInput = 0f;
        // Gear starts at 1 while every other input starts at 0.
        Constants.gearInput = 1f;
        Constants.accelInput = 0f;
        Constants.GameStartTime = 0;

        // If no object carries the HudMenu tag, the lookup returns null and the .gameObject access
        // throws.
        hudMenu = GameObject.FindGameObjectWithTag("HudMenu").gameObject;

        SetCamera();
        // A SoundStatus of 1 mutes all audio; a missing key reads as 0, so sound stays at full
        // volume by default.
        AudioListener.volume = 1f;
        if (PlayerPrefs.GetInt("SoundStatus", 0) == 1)
        {
            AudioListener.volume = 0f;
        }

        CheckForRateUs();
        LoadAds();




    }



    // Update is called once per frame
    void Update()
    {
       
    }
    void SetCamera()
    {
        // If the scene has no RCC_Camera, the camera is left untouched.
        if (FindObjectOfType<RCC_Camera>())
        {
            FindObjectOfType<RCC_Camera>().SetPlayerCar(GameObject.FindGameObjectWithTag("Player"));
        }
    }



    void InitializeCar()
    {

    }

    void InitializeLevel()
    {
        // The level number is appended after "Level0", so level 3 loads "Levels/Level03" and level
        // 12 loads "Levels/Level012".
        Instantiate(Resources.Load("Levels/Level0" + PlayerPrefs.GetInt("CurrentLevel", 0)));

    }

    void SetTractorPosition()
    {
        

        // Levels 1 to 12 each get a fixed start position and rotation for the player-tagged
        // object. Any other value, including the default 0, leaves it where it is.
        switch (PlayerPrefs.GetInt("CurrentLevel",0))
        {

            case 1:
                GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(54.5f, 14.88f, 123);
                GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(0, 61.14f, 0);
                break;
            case 2:
                GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(55.8f, 14.88f, 13f);
                GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(0, -5.32f, -1.31f);
                break;
            case 3:
                GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(102.8f, 20.14f, 13.8f);
                GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(-4.43f, -106f, -6.4f);
                break;

            case 4:
                GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(191.51f, 20.17f, 189);
                GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(-4.13f, -175.4f, -1.23f);
                break;

            case 5:
                GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(137, 24.75f, 21.8f);
                GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(-9.75f, -111f, 0);
                break;
            case 6:
                GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(148.45f, 32.57f, 13.14f);
                GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(0, -4.09f, 0);
                break;
            case 7:
                GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(116.47f, 22.46f, 13.980f);
                GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(2.29f, -140f, -1.27f);
                break;

            case 8:
                GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(160.47f, 17.84f, 43.2f);
                GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(10.85f, -3.76f, -3.877f);
                break;
            case 9:
                GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(248.930f, 87.91f, 351.29f);
                GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(-7.87f, -139.488f, 10);
                break;

            case 10:
                GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(16.12f, 33.19f, 65.39f);
                GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(-3.56f, 137.83f, 0);
                break;

            case 11:
                GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(177.58f, 9.43f, 222.33f);
                GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(0, 129f, -1.27f);
                break;
            case 12:
                GameObject.FindGameObjectWithTag("Player").gameObject.transform.position = new Vector3(475f, 39f,94.2f);
                GameObject.FindGameObjectWithTag("Player").transform.eulerAngles = new Vector3(-1.52f, -91.6f, -1.27f);
                break;

            default:
                break;

        }
    }

    void CheckForRateUs()
    {
        // The prompt appears only while RateUsStatus is still 0, which is also the default when it
        // was never saved.
        if (PlayerPrefs.GetInt("RateUsStatus", 0) == 0 )
        {
            // Only even level numbers show it: levels 0, 2 and 4 do, while levels 1 and 3 do not.
            if(PlayerPrefs.GetInt("CurrentLevel", 0) % 2 == 0)
            {
                Instantiate(Resources.Load("Menu/RateUsMenu"));
            }
        }

    }
       
    





    /// <summary>
    /// Hiding and showing act only on the cached HUD object, not on other scene objects.
    /// </summary>
    void HideEveryThing()
    {
        hudMenu.SetActive(false);
    }
    void ShowEveryThing()
    {

        hudMenu.SetActive(true);
    }
    void InstanstiateDescriptionPopup()
    {
        Instantiate(Resources.Load("Description"));
    }
    void LoadAds()
    {
        // Called at the end of Start, after the camera and sound are set up.
        AdsManager.LoadAllAds();

    }
}
