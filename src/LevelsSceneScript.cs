/*
 * Runs the level-selection screen. Each visit shows one interstitial ad, rotating providers
 * through a static counter, then unlocks level buttons up to the saved "Level" progress. Button
 * clicks store the chosen slot in a static field. Play then loads the scene three build indices
 * past that slot, and Back returns to the main menu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using ChartboostSDK;
using UnityEngine.Advertisements;

public class LevelsSceneScript : MonoBehaviour {

    public GameObject[] levels;
    /// <summary>
    /// Selected slot, kept across scene loads because it is static; it starts at 0.
    /// </summary>
    public static int btn_c_click;
    public static int adsCounter;
    public GameObject Loading;

	// Use this for initialization
	void Start () {
        // The counter cycles 0, 1, 2 so that visits rotate providers. Only case 0 falls back, from
        // Unity Ads to AdMob and then to Chartboost.
        if (adsCounter == 0)
        {
            adsCounter = 1;
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }
            else if (!Advertisement.IsReady())
            {
                if (GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>().IsInterstitialAvailable())
                {
                    GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>().ShowInterstitial();
                }
                else
                {
                    Chartboost.showInterstitial(CBLocation.locationFromName("LevelSelection"));
                }
            }
        }
        else if (adsCounter == 1)
        {
            adsCounter = 2;
            GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>().ShowInterstitial();
        }
        else if (adsCounter == 2)
        {
            adsCounter = 0;
            Chartboost.showInterstitial(CBLocation.locationFromName("LevelSelection"));
        }
        int leveled = PlayerPrefs.GetInt("Level", 0);
        // The bound is inclusive: a saved Level of 2 unlocks levels[0] through levels[2], so the
        // array needs Level+1 entries.
        for (int k = 0; k <= leveled; k++)
        {
            levels[k].GetComponent<Button>().interactable  = true;
            levels[k].transform.FindChild("lock").gameObject.SetActive(false);
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void level_click(int index)
    {
        // Index 5 gives slot 2, and play later loads build index 5.
        int slot = index - 3;
        if (levels[btn_c_click].gameObject.transform.FindChild("click").gameObject.activeSelf)
        {
            levels[btn_c_click].gameObject.transform.FindChild("click").gameObject.SetActive(false);
        }
        btn_c_click = slot;
        levels[slot].gameObject.transform.FindChild("click").gameObject.SetActive(true);
        Debug.Log(slot);
    }

    public void play()
    {
        SceneManager.LoadScene(btn_c_click + 3);
        Loading.SetActive(true);
    }
    
    public void Back()
    {
        Application.LoadLevel("MainMenu");
        Loading.SetActive(true);
    }
}
