using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class, since the engine's state is static.
public class GameManagerTests
{
    GameObject hud, tractor, manager;
    RCC_Camera camera;

    // Builds the level's scene with the given saved settings and starts GameManager, as the example does.
    void StartLevel(int level, int soundStatus = 0, int rateUsStatus = 0, bool withCamera = true)
    {
        // Clearing the scene list matters because FindGameObjectWithTag returns the first active
        // match, which could be an object from an earlier test.
        SceneManager.LoadScene("Level");
        PlayerPrefs.SetInt("CurrentLevel", level);
        PlayerPrefs.SetInt("SoundStatus", soundStatus);
        PlayerPrefs.SetInt("RateUsStatus", rateUsStatus);
        hud = new GameObject("HudMenu") { tag = "HudMenu" };
        tractor = new GameObject("Tractor") { tag = "Player" };
        // Without a camera, FindObjectOfType<RCC_Camera> finds nothing and returns null.
        camera = withCamera ? new GameObject("Camera").AddComponent<RCC_Camera>() : null;
        manager = new GameObject("GameManager");
        manager.AddComponent<GameManager>();
        // SendMessage reaches private methods by reflection and silently skips a method that is
        // not there, so a misspelt name passes without error.
        manager.SendMessage("Awake");
        manager.SendMessage("Start");
    }

    /// <summary>
    /// Instantiate names a copy after its original plus "(Clone)" and adds it to the scene.
    /// Resources.Load yields an original only if the prefab file exists under Resources.
    /// </summary>
    static bool InScene(string name) => SceneManager.GetActiveScene().GetRootGameObjects().Any(o => o.name == name);

    [Fact]
    public void Start_resets_the_control_state()
    {
        Constants.isParkingComplete = Constants.isGameOver = Constants.isGamePause = true;
        Constants.steeringInput = Constants.reverseInput = Constants.brakeInput = Constants.accelInput = 0.5f;
        Constants.gearInput = -1f;
        // Every field gets a non-default value first, so each reset is observable. gearInput is
        // expected to become 1.
        Constants.GameStartTime = 30f;
        StartLevel(1);
        Assert.False(Constants.isParkingComplete || Constants.isGameOver || Constants.isGamePause);
        Assert.Equal(new[] { 0f, 0f, 0f, 1f, 0f, 0f },
            new[] { Constants.steeringInput, Constants.reverseInput, Constants.brakeInput, Constants.gearInput, Constants.accelInput, Constants.GameStartTime });
    }

    [Fact]
    public void Start_points_the_camera_at_the_tractor()
    {
        StartLevel(1);
        Assert.Same(tractor, camera.car);
    }

    [Fact]
    public void Start_requests_one_ad_load_and_runs_to_the_end_without_a_camera()
    {
        // The counter is never reset between tests, so the count is compared with the value read
        // before.
        var before = AdsManager.loadRequests;
        StartLevel(1, withCamera: false);
        Assert.Equal(before + 1, AdsManager.loadRequests);
    }

    [Theory]
    [InlineData(1, 0f)]
    [InlineData(0, 1f)]
    public void Start_sets_the_volume_from_the_saved_sound_status(int soundStatus, float volume)
    {
        // Starting at 0 shows that a saved status of 0 raised the volume to 1.
        AudioListener.volume = 0f;
        StartLevel(1, soundStatus);
        Assert.Equal(volume, AudioListener.volume);
    }

    [Theory]
    [InlineData(2, 0, true)]
    [InlineData(3, 0, false)]
    [InlineData(2, 1, false)]
    public void Rate_us_prompt_shows_on_even_levels_until_rated(int level, int rateUsStatus, bool shown)
    {
        StartLevel(level, rateUsStatus: rateUsStatus);
        Assert.Equal(shown, InScene("RateUsMenu(Clone)"));
    }

    [Fact]
    public void InitializeLevel_loads_the_saved_level()
    {
        StartLevel(12);
        manager.SendMessage("InitializeLevel");
        Assert.True(InScene("Level012(Clone)"));
    }

    [Fact]
    public void SetTractorPosition_places_the_tractor_on_known_levels_only()
    {
        StartLevel(4);
        manager.SendMessage("SetTractorPosition");
        Assert.Equal(new Vector3(191.51f, 20.17f, 189), tractor.transform.position);
        Assert.Equal(new Vector3(-4.13f, -175.4f, -1.23f), tractor.transform.eulerAngles);

        StartLevel(13);
        // Moving the tractor to a known point shows that level 13 leaves its position unchanged.
        tractor.transform.position = new Vector3(1, 2, 3);
        manager.SendMessage("SetTractorPosition");
        Assert.Equal(new Vector3(1, 2, 3), tractor.transform.position);
    }

    [Fact]
    public void HideEveryThing_and_ShowEveryThing_toggle_the_hud()
    {
        StartLevel(1);
        manager.SendMessage("HideEveryThing");
        Assert.False(hud.activeSelf);
        manager.SendMessage("ShowEveryThing");
        Assert.True(hud.activeSelf);
    }

    [Fact]
    public void InstanstiateDescriptionPopup_opens_the_description()
    {
        StartLevel(1);
        manager.SendMessage("InstanstiateDescriptionPopup");
        Assert.True(InScene("Description(Clone)"));
    }
}
