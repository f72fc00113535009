/*
 * Runs the main menu: buttons call OnButton with a name that picks which panels to show or hide,
 * and level buttons call OnLevelButton, which stores the chosen level in StaticClass.levelIndex
 * and shows the loading panel. Every frame, Update copies the two sliders into StaticClass.volume
 * and StaticClass.music and applies them to this object's, the character screen's and the main
 * camera's audio sources. Ads are started when the object is enabled, and they are shown only
 * while the PlayerPrefs key "AdRemoval" is not 1. Interstitials are shown only on Android.
 */
using UnityEngine;
using UnityEngine.UI;
using Heyzap;

public class MenuSceneHandler : MonoBehaviour {

	public GameObject mainMenu;
	public GameObject exitScreen;
	public GameObject levelScreen;
	public GameObject loading;
	public GameObject settings;
	public GameObject characterScreen;
	public GameObject volumeSlider;
	public GameObject musicSlider;
	public AudioClip buttonSound;
    public GameObject controlGuide;
    bool once;
    /// <summary>
    /// One options object is reused for every banner request, and its Position is set to top before
    /// each show.
    /// </summary>
    private HZBannerShowOptions showOptions = new HZBannerShowOptions();
    public GameObject characterPreview;
    void OnEnable()
    {
        // This runs on every enable, so the SDK start call and the rewarded-ad fetch repeat each
        // time the menu object is re-enabled.
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZIncentivizedAd.Fetch();
        // PlayerPrefs.GetInt returns 0 for a missing key, so ads show until "AdRemoval" has been
        // stored as exactly 1.
        if (PlayerPrefs.GetInt("AdRemoval") != 1)
        {
            showOptions.Position = HZBannerShowOptions.POSITION_TOP;
            HZBannerAd.ShowWithOptions(showOptions);
        }
    }

    // Use this for initialization
    void Start () {

        // Unity calls OnEnable before Start, so on Android the top banner is requested again here,
        // under the same AdRemoval check.
        if (Application.platform == RuntimePlatform.Android)
        {
            if (PlayerPrefs.GetInt("AdRemoval") != 1)
            {
                showOptions.Position = HZBannerShowOptions.POSITION_TOP;
                HZBannerAd.ShowWithOptions(showOptions);
            }
        }
	}
	
	// Update is called once per frame
	void Update () {
		// The sliders are the source of truth, and StaticClass mirrors them each frame, so a value
		// set on a slider elsewhere (such as by the "Reset" case) reaches StaticClass on the next
		// frame.
		StaticClass.volume = volumeSlider.GetComponent<Slider>().value;
		StaticClass.music = musicSlider.GetComponent<Slider>().value;
		GetComponent<AudioSource> ().volume = StaticClass.volume;
        characterScreen.GetComponent<AudioSource>().volume = StaticClass.volume;
        // The camera's music plays at the lower of the two values, so the master volume caps the
        // music: music 0.8 and volume 0.5 give 0.5, while music 0.3 and volume 0.5 give 0.3.
        if (StaticClass.music < StaticClass.volume) {
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<AudioSource> ().volume = StaticClass.music;
		} else {
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<AudioSource> ().volume = StaticClass.volume;
		}
	}

	/// <summary>
	/// Only records the level index and shows the loading panel. On Android, an interstitial
	/// follows unless ads are removed.
	/// </summary>
	public void OnLevelButton(int number){
		GetComponent<AudioSource> ().PlayOneShot (buttonSound);
		StaticClass.levelIndex = number;
		loading.SetActive (true);
        if(Application.platform == RuntimePlatform.Android)
        { 
            if (PlayerPrefs.GetInt("AdRemoval") != 1)
            {
                HZInterstitialAd.Show();
            }
        }
	}

	/// <summary>
	/// The name must match a case label exactly, since the string switch is case-sensitive. An
	/// unmatched name only plays the button sound.
	/// </summary>
	public void OnButton(string name){
		GetComponent<AudioSource> ().PlayOneShot (buttonSound);
        switch (name){

            case "Play":
                characterScreen.SetActive(true);
                mainMenu.SetActive(false);
                break;

            case "Exit":
			exitScreen.SetActive (true);
                break;

            case "Settings":
                settings.SetActive(true);
                break;

            case "Cross":
                settings.SetActive(false);
                break;

            // Opens the store page for this app's own identifier.
            case "RateUs":
                Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);
                break;

            case "MoreGames":
                Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
                break;
            case "Game1":
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game_one");
                break;
            case "Game2":
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game_two");
                break;
            case "Game3":
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game_three");
                break;
            // Application.Quit does nothing inside the editor.
            case "Yes":
                Application.Quit();
                break;
		case "No":
				exitScreen.SetActive (false);
                break;

		// Returns from level selection to character selection and re-enables the character preview
		// that goes with it.
		case "LevelBack":
                    characterPreview.SetActive(true);
                    characterScreen.SetActive(true);
                    levelScreen.SetActive(false);
                    if (Application.platform == RuntimePlatform.Android)
                {
                    if (PlayerPrefs.GetInt("AdRemoval") != 1)
                    {
                        HZInterstitialAd.Show();
                    }
                }
                    break;

		// The interstitial is requested before the loading panel is shown and the level screen is
		// hidden.
		case "LevelNext":
                if (Application.platform == RuntimePlatform.Android)
                {
                    if (PlayerPrefs.GetInt("AdRemoval") != 1)
                    {
                        HZInterstitialAd.Show();
                    }
                }
                loading.SetActive (true);
                    levelScreen.SetActive (false);
                    break;

		case "Reset":
			// Only the sliders are changed here, and Update then copies the value 1 into
			// StaticClass.volume and StaticClass.music on the next frame.
			musicSlider.GetComponent<Slider> ().value = 1;
			volumeSlider.GetComponent<Slider> ().value = 1;
			break;

		case "ControlGuide":
                controlGuide.SetActive(true);
                break;

		case "ControlGuideOK":
			controlGuide.SetActive (false);
			break;

		}
	}
}
