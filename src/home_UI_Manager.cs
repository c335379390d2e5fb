using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Net;
using System;
using System.Collections;
using System.Globalization;
using EasyMobile;
using UnityEngine.SocialPlatforms;

public class home_UI_Manager : MonoBehaviour
{
	public GameObject Reward_panel;
	public GameObject home_panel;
	public GameObject setting_panel;
	public GameObject status_panel;
	public GameObject exit_panel;
	public GameObject[] reward_buttons;
	public GameObject mission_panel;
	int privious_date;
	int reward__day_counter;
	public Text coin_text_mission_panel;
	string subject = "This Game is Owsome";
	public GameObject reward_btn;

	int date;
	int time_set;

	DateTime dateTime;
	DateTime dateTime_set;

	[SerializeField]
	float CurrentAmmount;

	[SerializeField]
	float speed = default;

	public GameObject button_sound_on;
	public GameObject button_sound_off;

	DateTime dateTime_timer;

	string body;
	string packagename;

	public Color color;

	bool is_timer_set;

	public GameObject title_logo;
	public GameObject play_bttn;
	public GameObject mission_bttn;
	public GameObject status_bttn;
	public GameObject settings_bttn;
	public Text total_levels;

	float game_timer = 86400f;

	void Start()
	{
		AdManager.ShowBannerAd(BannerAdPosition.Top, BannerAdSize.Banner);

		home_panel.SetActive(false);
		Reward_panel.SetActive(false);
		setting_panel.SetActive(false);
		status_panel.SetActive(false);
		exit_panel.SetActive(false);
		mission_panel.SetActive(false);


		if (!PlayerPrefs.HasKey("date&time"))
		{
			PlayerPrefs.SetInt("date&time", 0);
		}

		if (!PlayerPrefs.HasKey("Reward_counter"))
		{
			PlayerPrefs.SetInt("Reward_counter", 0);
		}
		if (!PlayerPrefs.HasKey("coin"))
		{
			PlayerPrefs.SetInt("coin", 0);
		}
		if (!PlayerPrefs.HasKey("new_player"))
		{
			PlayerPrefs.SetInt("new_player", 0);
		}

		if (!PlayerPrefs.HasKey("h_t_p"))
		{
			PlayerPrefs.SetString("h_t_p", string.Empty);
		}

		if (!PlayerPrefs.HasKey("home_manager"))
		{
			PlayerPrefs.SetString("home_manager", string.Empty);
		}

		if (!PlayerPrefs.HasKey("tutorial"))
		{
			PlayerPrefs.SetString("tutorial", string.Empty);
		}
		if (!PlayerPrefs.HasKey("total_levels"))
		{

			PlayerPrefs.SetInt("total_levels", 0);
		}

		reward_system();

		if (PlayerPrefs.GetString("animation_play") == string.Empty)
		{
			title_logo.GetComponent<Animator>().enabled = false;
		}
		else
		{
			title_logo.GetComponent<Animator>().enabled = true;
			title_logo.GetComponent<Animator>().SetBool("is_anim_on", false);
		}
	}

	void reward_system()
	{

		reward_btn.gameObject.GetComponent<Button>().interactable = false;
		home_panel.SetActive(true);
	}

	void reward_management(int reward_day_num)
	{
		int day_counter = PlayerPrefs.GetInt("Reward_counter");

		for (int i = 0; i <= reward_buttons.Length - 1; i++)
		{
			if (day_counter == i)
			{
				reward_buttons[i].gameObject.GetComponent<Button>().enabled = true;
				reward_buttons[i].gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("todays_reward");
				reward_buttons[i].gameObject.transform.GetChild(0).GetComponent<Text>().color = Color.white;
				reward_buttons[i].gameObject.transform.GetChild(1).GetComponent<Text>().color = Color.white;

			}
			if (day_counter > i)
			{
				reward_buttons[i].gameObject.GetComponent<Button>().enabled = false;
				reward_buttons[i].gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("completed_reward");
				reward_buttons[i].gameObject.transform.GetChild(0).GetComponent<Text>().color = color;
				reward_buttons[i].gameObject.transform.GetChild(1).GetComponent<Text>().color = color;
			}
			if (day_counter < i)
			{
				reward_buttons[i].gameObject.GetComponent<Button>().enabled = false;
				reward_buttons[i].gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("upcomeing_reward");
				reward_buttons[i].gameObject.transform.GetChild(0).GetComponent<Text>().color = Color.white;
				reward_buttons[i].gameObject.transform.GetChild(1).GetComponent<Text>().color = color;
			}
		}
	}

	public void daily_reward_btn()
	{
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			var myHttpWebRequest = (HttpWebRequest)WebRequest.Create("http://www.microsoft.com");
			WebResponse response = null;
			try
			{
				response = myHttpWebRequest.GetResponse();
			}
			catch (WebException)
			{
			}
			if (response != null)
			{
				string todaysDates = response.Headers["date"];

				dateTime_set = DateTime.ParseExact(todaysDates,
					  "ddd, dd MMM yyyy HH:mm:ss 'GMT'",
					  CultureInfo.InvariantCulture.DateTimeFormat,
					  DateTimeStyles.AssumeUniversal);

				time_set = int.Parse(string.Format("{0: HH}", dateTime_set));
				var min_set = int.Parse(string.Format("{0: mm}", dateTime_set));
				var sec_set = int.Parse(string.Format("{0: ss}", dateTime_set));

				Debug.Log(dateTime_set + "hour..." + time_set + "min..." + min_set + "sec..." + sec_set);

				response.Close();
			}
		}

		audio_manager.instance.btn_click();

		int day_counter = PlayerPrefs.GetInt("Reward_counter");

		Debug.Log(day_counter);

		if (day_counter == 0)
		{
			PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 25);
			day_counter = day_counter + 1;
			PlayerPrefs.SetInt("Reward_counter", day_counter);

			PlayerPrefs.SetInt("date&time", date);
			Reward_panel.transform.GetChild(0).GetComponent<Animator>().SetBool("is_anim_on", true);
			StartCoroutine(panel_off(Reward_panel));
			StartCoroutine(panel_on(home_panel));
			reward_btn.gameObject.GetComponent<Button>().interactable = false;
		}
		else if (day_counter == 1)
		{
			PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 30);
			day_counter = day_counter + 1;
			PlayerPrefs.SetInt("Reward_counter", day_counter);

			PlayerPrefs.SetInt("date&time", date);
			Reward_panel.transform.GetChild(0).GetComponent<Animator>().SetBool("is_anim_on", true);
			StartCoroutine(panel_off(Reward_panel));
			StartCoroutine(panel_on(home_panel));
			reward_btn.gameObject.GetComponent<Button>().interactable = false;
		}
		else if (day_counter == 2)
		{
			PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 35);
			day_counter = day_counter + 1;
			PlayerPrefs.SetInt("Reward_counter", day_counter);

			PlayerPrefs.SetInt("date&time", date);
			Reward_panel.transform.GetChild(0).GetComponent<Animator>().SetBool("is_anim_on", true);
			StartCoroutine(panel_off(Reward_panel));
			StartCoroutine(panel_on(home_panel));
			reward_btn.gameObject.GetComponent<Button>().interactable = false;
		}
		else if (day_counter == 3)
		{
			PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 40);
			day_counter = day_counter + 1;
			PlayerPrefs.SetInt("Reward_counter", day_counter);

			PlayerPrefs.SetInt("date&time", date);
			Reward_panel.transform.GetChild(0).GetComponent<Animator>().SetBool("is_anim_on", true);
			StartCoroutine(panel_off(Reward_panel));
			StartCoroutine(panel_on(home_panel));
			reward_btn.gameObject.GetComponent<Button>().interactable = false;
		}
		else if (day_counter == 4)
		{
			PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 45);
			day_counter = day_counter + 1;
			PlayerPrefs.SetInt("Reward_counter", day_counter);

			PlayerPrefs.SetInt("date&time", date);
			Reward_panel.transform.GetChild(0).GetComponent<Animator>().SetBool("is_anim_on", true);
			StartCoroutine(panel_off(Reward_panel));
			StartCoroutine(panel_on(home_panel));
			reward_btn.gameObject.GetComponent<Button>().interactable = false;
		}
		else if (day_counter == 5)
		{
			PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 50);
			day_counter = day_counter + 1;
			PlayerPrefs.SetInt("Reward_counter", day_counter);

			PlayerPrefs.SetInt("date&time", date);

			Reward_panel.transform.GetChild(0).GetComponent<Animator>().SetBool("is_anim_on", true);
			StartCoroutine(panel_off(Reward_panel));
			StartCoroutine(panel_on(home_panel));
			reward_btn.gameObject.GetComponent<Button>().interactable = false;
		}
		else if (day_counter == 6)
		{
			PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 100);
			Reward_panel.transform.GetChild(0).GetComponent<Animator>().SetBool("is_anim_on", true);
			StartCoroutine(panel_off(Reward_panel));
			StartCoroutine(panel_on(home_panel));
			reward_btn.gameObject.GetComponent<Button>().interactable = false;

			PlayerPrefs.SetInt("Reward_counter", 0);
			PlayerPrefs.SetInt("date&time", date);
		}
	}

	public void double_reward_btn()
	{
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			var myHttpWebRequest = (HttpWebRequest)WebRequest.Create("http://www.microsoft.com");
			WebResponse response = null;
			try
			{
				response = myHttpWebRequest.GetResponse();
			}
			catch (WebException)
			{
			}
			if (response != null)
			{
				string todaysDates = response.Headers["date"];

				dateTime_set = DateTime.ParseExact(todaysDates,
					  "ddd, dd MMM yyyy HH:mm:ss 'GMT'",
					  CultureInfo.InvariantCulture.DateTimeFormat,
					  DateTimeStyles.AssumeUniversal);

				time_set = int.Parse(string.Format("{0: HH}", dateTime_set));
				var min_set = int.Parse(string.Format("{0: mm}", dateTime_set));
				var sec_set = int.Parse(string.Format("{0: ss}", dateTime_set));

				Debug.Log(dateTime_set + "hour..." + time_set + "min..." + min_set + "sec..." + sec_set);

				response.Close();
			}
		}

		audio_manager.instance.btn_click();

		int day_counter = PlayerPrefs.GetInt("Reward_counter");

		Debug.Log(day_counter);

		if (day_counter == 0)
		{
			PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 50);
			day_counter = day_counter + 1;
			PlayerPrefs.SetInt("Reward_counter", day_counter);

			PlayerPrefs.SetInt("date&time", date);
			Reward_panel.transform.GetChild(0).GetComponent<Animator>().SetBool("is_anim_on", true);
			StartCoroutine(panel_off(Reward_panel));
			StartCoroutine(panel_on(home_panel));
			reward_btn.gameObject.GetComponent<Button>().interactable = false;
		}
		else if (day_counter == 1)
		{
			PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 60);
			day_counter = day_counter + 1;
			PlayerPrefs.SetInt("Reward_counter", day_counter);

			PlayerPrefs.SetInt("date&time", date);
			Reward_panel.transform.GetChild(0).GetComponent<Animator>().SetBool("is_anim_on", true);
			StartCoroutine(panel_off(Reward_panel));
			StartCoroutine(panel_on(home_panel));
			reward_btn.gameObject.GetComponent<Button>().interactable = false;
		}
		else if (day_counter == 2)
		{
			PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 70);
			day_counter = day_counter + 1;
			PlayerPrefs.SetInt("Reward_counter", day_counter);

			PlayerPrefs.SetInt("date&time", date);
			Reward_panel.transform.GetChild(0).GetComponent<Animator>().SetBool("is_anim_on", true);
			StartCoroutine(panel_off(Reward_panel));
			StartCoroutine(panel_on(home_panel));
			reward_btn.gameObject.GetComponent<Button>().interactable = false;
		}
		else if (day_counter == 3)
		{
			PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 80);
			day_counter = day_counter + 1;
			PlayerPrefs.SetInt("Reward_counter", day_counter);

			PlayerPrefs.SetInt("date&time", date);
			Reward_panel.transform.GetChild(0).GetComponent<Animator>().SetBool("is_anim_on", true);
			StartCoroutine(panel_off(Reward_panel));
			StartCoroutine(panel_on(home_panel));
			reward_btn.gameObject.GetComponent<Button>().interactable = false;
		}
		else if (day_counter == 4)
		{
			PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 90);
			day_counter = day_counter + 1;
			PlayerPrefs.SetInt("Reward_counter", day_counter);

			PlayerPrefs.SetInt("date&time", date);
			Reward_panel.transform.GetChild(0).GetComponent<Animator>().SetBool("is_anim_on", true);
			StartCoroutine(panel_off(Reward_panel));
			StartCoroutine(panel_on(home_panel));
			reward_btn.gameObject.GetComponent<Button>().interactable = false;
		}
		else if (day_counter == 5)
		{
			PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 100);
			day_counter = day_counter + 1;
			PlayerPrefs.SetInt("Reward_counter", day_counter);

			PlayerPrefs.SetInt("date&time", date);
			Reward_panel.transform.GetChild(0).GetComponent<Animator>().SetBool("is_anim_on", true);
			StartCoroutine(panel_off(Reward_panel));
			StartCoroutine(panel_on(home_panel));
			reward_btn.gameObject.GetComponent<Button>().interactable = false;
		}
		else if (day_counter == 6)
		{
			PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 200);
			Reward_panel.transform.GetChild(0).GetComponent<Animator>().SetBool("is_anim_on", true);
			StartCoroutine(panel_off(Reward_panel));
			StartCoroutine(panel_on(home_panel));
			reward_btn.gameObject.GetComponent<Button>().interactable = false;

			PlayerPrefs.SetInt("Reward_counter", 0);

			PlayerPrefs.SetInt("date&time", date);
		}
	}

	void Update()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		total_levels.text = PlayerPrefs.GetInt("total_levels") + " / 12";

		packagename = Application.identifier;

		body = "To try this amazing game please follow link \nhttps://play.google.com/store/apps/details?id=" + packagename;

		if (Input.GetKeyDown(KeyCode.Escape))
		{
			audio_manager.instance.btn_click();

			if (mission_panel.activeSelf)
			{
				mission_btn_close();
			}
			else if (status_panel.activeSelf)
			{
				status_panel_close();
			}
			else if (setting_panel.activeSelf)
			{
				setting_panel_close();
			}
			else if (home_panel.activeSelf == true && mission_panel.activeSelf == false && status_panel.activeSelf == false && setting_panel.activeSelf == false)
			{
				title_logo.GetComponent<Animator>().enabled = true;
				title_logo.GetComponent<Animator>().SetBool("is_anim_on", true);
				play_bttn.GetComponent<Animator>().SetBool("is_anim_on", true);
				mission_bttn.GetComponent<Animator>().SetBool("is_anim_on", true);
				status_bttn.GetComponent<Animator>().SetBool("is_anim_on", true);
				settings_bttn.GetComponent<Animator>().SetBool("is_anim_on", true);
				StartCoroutine(panel_off(home_panel));
				StartCoroutine(panel_on(exit_panel));
			}
			else if (exit_panel.activeSelf == true)
			{
				exit_panel.transform.GetChild(0).GetComponent<Animator>().SetBool("is_anim_on", true);
				StartCoroutine(panel_off(exit_panel));
				StartCoroutine(panel_on(home_panel));
			}
		}

		coin_text_mission_panel.text = "Coin : " + PlayerPrefs.GetInt("coin");


		float music_manager = PlayerPrefs.GetFloat("music_manager");
		if (music_manager == 1f)
		{
			button_sound_on.gameObject.SetActive(true);
			button_sound_off.gameObject.SetActive(false);
		}
		else if (music_manager == 0f)
		{
			button_sound_off.gameObject.SetActive(true);
			button_sound_on.gameObject.SetActive(false);
		}
	}

	public void exit_panel_yes()
	{
		audio_manager.instance.btn_click();
		Application.Quit();
	}

	public void exit_panel_no()
	{
		audio_manager.instance.btn_click();
		exit_panel.transform.GetChild(0).GetComponent<Animator>().SetBool("is_anim_on", true);
		StartCoroutine(panel_off(exit_panel));
		StartCoroutine(panel_on(home_panel));
	}

	public void play_btn()
	{
		audio_manager.instance.btn_click();

		if (PlayerPrefs.GetInt("new_player") != 3)
		{
			AdManager.ShowInterstitialAd();
			title_logo.GetComponent<Animator>().enabled = true;
			title_logo.GetComponent<Animator>().SetBool("is_anim_on", true);
			play_bttn.GetComponent<Animator>().SetBool("is_anim_on", true);
			mission_bttn.GetComponent<Animator>().SetBool("is_anim_on", true);
			status_bttn.GetComponent<Animator>().SetBool("is_anim_on", true);
			settings_bttn.GetComponent<Animator>().SetBool("is_anim_on", true);
			StartCoroutine(load_scene("tutorial_scene"));
			PlayerPrefs.SetString("h_t_p", "new_game");
		}
		else if (PlayerPrefs.GetInt("new_player") == 3)
		{
			title_logo.GetComponent<Animator>().enabled = true;
			title_logo.GetComponent<Animator>().SetBool("is_anim_on", true);
			play_bttn.GetComponent<Animator>().SetBool("is_anim_on", true);
			mission_bttn.GetComponent<Animator>().SetBool("is_anim_on", true);
			status_bttn.GetComponent<Animator>().SetBool("is_anim_on", true);
			settings_bttn.GetComponent<Animator>().SetBool("is_anim_on", true);
			StartCoroutine(load_scene("level_selection_scene"));
		}
	}

	public void mission_btn()
	{
		audio_manager.instance.btn_click();
		title_logo.GetComponent<Animator>().enabled = true;
		title_logo.GetComponent<Animator>().SetBool("is_anim_on", true);
		play_bttn.GetComponent<Animator>().SetBool("is_anim_on", true);
		mission_bttn.GetComponent<Animator>().SetBool("is_anim_on", true);
		status_bttn.GetComponent<Animator>().SetBool("is_anim_on", true);
		settings_bttn.GetComponent<Animator>().SetBool("is_anim_on", true);
		StartCoroutine(panel_off(home_panel));
		StartCoroutine(panel_on(mission_panel));
	}

	public void mission_btn_close()
	{
		audio_manager.instance.btn_click();
		mission_panel.transform.GetChild(0).GetComponent<Animator>().SetBool("is_anim_on", true);
		StartCoroutine(panel_off(mission_panel));
		title_logo.GetComponent<Animator>().enabled = true;
		title_logo.GetComponent<Animator>().SetBool("is_anim_on", false);
		StartCoroutine(panel_on(home_panel));
	}

	public void mission_panel_close()
	{
		audio_manager.instance.btn_click();
		home_panel.SetActive(true);
	}

	public void status_btn()
	{
		audio_manager.instance.btn_click();
		title_logo.GetComponent<Animator>().enabled = true;
		title_logo.GetComponent<Animator>().SetBool("is_anim_on", true);
		play_bttn.GetComponent<Animator>().SetBool("is_anim_on", true);
		mission_bttn.GetComponent<Animator>().SetBool("is_anim_on", true);
		status_bttn.GetComponent<Animator>().SetBool("is_anim_on", true);
		settings_bttn.GetComponent<Animator>().SetBool("is_anim_on", true);
		StartCoroutine(panel_off(home_panel));
		StartCoroutine(panel_on(status_panel));
	}

	public void setting_btn()
	{
		audio_manager.instance.btn_click();
		title_logo.GetComponent<Animator>().enabled = true;
		title_logo.GetComponent<Animator>().SetBool("is_anim_on", true);
		play_bttn.GetComponent<Animator>().SetBool("is_anim_on", true);
		mission_bttn.GetComponent<Animator>().SetBool("is_anim_on", true);
		status_bttn.GetComponent<Animator>().SetBool("is_anim_on", true);
		settings_bttn.GetComponent<Animator>().SetBool("is_anim_on", true);
		StartCoroutine(panel_off(home_panel));
		StartCoroutine(panel_on(setting_panel));
	}

	public void level_btn(int level_num)
	{
		audio_manager.instance.btn_click();
		SceneManager.LoadScene("level_" + level_num);
	}

	public void status_panel_close()
	{
		audio_manager.instance.btn_click();
		status_panel.transform.GetChild(0).GetComponent<Animator>().SetBool("is_anim_on", true);
		StartCoroutine(panel_off(status_panel));
		title_logo.GetComponent<Animator>().enabled = true;
		title_logo.GetComponent<Animator>().SetBool("is_anim_on", false);
		StartCoroutine(panel_on(home_panel));
	}

	public void setting_panel_close()
	{
		audio_manager.instance.btn_click();
		setting_panel.transform.GetChild(0).GetComponent<Animator>().SetBool("is_anim_on", true);
		StartCoroutine(panel_off(setting_panel));
		title_logo.GetComponent<Animator>().enabled = true;
		title_logo.GetComponent<Animator>().SetBool("is_anim_on", false);
		StartCoroutine(panel_on(home_panel));
	}

	public void reset_progress()
	{
		audio_manager.instance.btn_click();
		PlayerPrefs.DeleteAll();
	}

	public void H_T_P_btn()
	{
		audio_manager.instance.btn_click();
		setting_panel.transform.GetChild(0).GetComponent<Animator>().SetBool("is_anim_on", true);
		PlayerPrefs.SetString("h_t_p", "tutorial");
		StartCoroutine(load_scene("tutorial_scene"));
	}

	public void share_app()
	{
		audio_manager.instance.btn_click();
		StartCoroutine(ShareAndroidText());

	}

	public void rate_us()
	{
		audio_manager.instance.btn_click();
		string bundle = Application.identifier;
		Application.OpenURL("https://play.google.com/store/apps/details?id=" + bundle);
	}

	IEnumerator ShareAndroidText()
	{
		yield return new WaitForEndOfFrame();
#if UNITY_ANDROID
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject>("setType", "text/plain");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");
		currentActivity.Call("startActivity", jChooser);
#endif
	}

	IEnumerator load_scene(string scene_name)
	{
		yield return new WaitForSeconds(.6f);
		SceneManager.LoadScene(scene_name);
	}

	IEnumerator panel_off(GameObject panel)
	{
		yield return new WaitForSeconds(0.5f);
		panel.SetActive(false);
	}

	IEnumerator panel_on(GameObject panel)
	{
		yield return new WaitForSeconds(0.5f);
		panel.SetActive(true);
	}

	public void music_enabled()
	{
		audio_manager.instance.btn_click();
		float music_manager = PlayerPrefs.GetFloat("music_manager");

		if (music_manager == 1f)
		{
			music_manager = 0f;
			PlayerPrefs.SetFloat("music_manager", music_manager);
		}
	}

	public void music_disabled()
	{
		float music_manager = PlayerPrefs.GetFloat("music_manager");

		if (music_manager == 0f)
		{
			music_manager = 1f;
			PlayerPrefs.SetFloat("music_manager", music_manager);
		}
	}
}
