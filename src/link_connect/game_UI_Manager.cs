/*
 * Runs the interface of one stage scene: Start sets every panel and button to its opening state
 * from PlayerPrefs keys and package_name, and Update refreshes the coin count, undo button, video
 * buttons and sound toggle every frame. Button handlers open and close panels through four
 * coroutines that set an Animator bool "is_anim_on" and wait half a second. Handlers that leave
 * the scene go through load_scene, which waits 0.7 seconds. Hints, undo and rewarded videos change
 * the line objects and the "coin" value in PlayerPrefs, then ask the Battery's object_script to
 * recheck the lights. level_complete_check leads to level_complete, which sets the static
 * is_game_over_on and runs a delayed sequence that records progress and shows the completion
 * controls.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using System;

using EasyMobile;

namespace link_connect
{
    /// <summary>
    /// Start and Update use every GameObject, Button and Text field here without null checks, so
    /// each one must be assigned in the scene for the stage to run.
    /// </summary>
    public class game_UI_Manager : MonoBehaviour
    {
        /// <summary>
        /// Together with level_num this builds the PlayerPrefs keys; for example package_name
        /// "package" and level_num 4 give "packagelevel4" and "package_levels". The value
        /// "tutorial" also switches Start and the completion sequence to their tutorial branches.
        /// </summary>
        public string package_name;
        public int level_num;
        public GameObject main_panel;
        public GameObject pause_panel;
        public GameObject hint_use_panel;
        public GameObject notify_panel;
        public GameObject h_t_p_panel;
        public GameObject reset_notify_panel;
        public GameObject scalling_panel;
        public GameObject special_chance_panel;
        public GameObject video_panel;
        public Image trophy;
        public GameObject top_game_component;
        public GameObject back_btn;
        public Text level;
        public Text coin_text;
        public GameObject filled_logo;
        public GameObject middle_game_completed_component;
        public Text game_complete_text;
        public Button pause_button;
        public Button reset_button;
        public Button undo_button;
        public Button hint_button;
        public GameObject game_complete_continue_button;
        public GameObject game_complete_home_button;
        public GameObject game_complete_retry_button;
        public GameObject bottom_game_component;

        /// <summary>
        /// Static, so it keeps its value across scene loads until Start clears it in the next
        /// stage.
        /// </summary>
        public static bool is_game_over_on = false;
        /// <summary>
        /// Hint candidates, scanned in list order: each hint reveals the first inactive entry.
        /// </summary>
        public List<GameObject> lines = new List<GameObject>();
        /// <summary>
        /// Undo stack of drawn lines, with the newest at the end. Update enables the undo button
        /// only while this list is non-empty.
        /// </summary>
        public List<GameObject> list_lines = new List<GameObject>();
        /// <summary>
        /// Each bulb's GetChild(0).GetChild(1) object is hidden in Start and shown when the stage
        /// completes.
        /// </summary>
        public List<object_script> blub_list;
        /// <summary>
        /// After every line change made here, its object_script.check_for_light_on is called so the
        /// lit state follows the lines.
        /// </summary>
        public GameObject Battery;

        public GameObject video_show_yes;
        public GameObject video_bttn;
        public GameObject button_sound_on;
        public GameObject button_sound_off;
        void Start()
        {
            if(PlayerPrefs.GetString("tutorial") != string.Empty)
            {
                PlayerPrefs.GetInt("new_player", 3);
            }
            // Creates the per-stage key with 0 when it is missing, so the completion sequence
            // finds 0 on a first clear and 1 afterwards.
            if (!PlayerPrefs.HasKey(package_name + "level" + level_num))
            {
                PlayerPrefs.SetInt(package_name + "level" + level_num, 0);
            }
            if (!PlayerPrefs.HasKey(package_name + "_levels"))
            {
                PlayerPrefs.SetInt(package_name + "_levels", 0);
            }
            
            // Tutorial scenes show a fixed title instead of a stage number.
            if (package_name != "tutorial")
            {
                level.text = "Stage-" + level_num;
            }
            else
            {
                level.text = "How to play?";
            }

            // Only the main panel starts visible. Every pop-up panel starts hidden and is opened
            // later by panel_on or panel_on_simple.
            main_panel.SetActive(true);
            pause_panel.SetActive(false);
            hint_use_panel.SetActive(false);
            notify_panel.SetActive(false);
            h_t_p_panel.SetActive(false);
            reset_notify_panel.SetActive(false);
            video_panel.SetActive(false);
            special_chance_panel.SetActive(false);

            back_btn.SetActive(true);
            level.gameObject.SetActive(true);
            coin_text.gameObject.SetActive(true);
            filled_logo.SetActive(false);
            if (package_name != "tutorial")
            {
                bottom_game_component.SetActive(true);
            }
            top_game_component.SetActive(true);
            middle_game_completed_component.SetActive(false);
            // The coin text ends hidden here even though it was enabled above. Update turns it
            // back on each frame only when new_player is 3 and the package is not the tutorial.
            coin_text.gameObject.SetActive(false);

            // The pause, reset, undo and hint buttons are shown only when new_player holds 3. Any
            // other value, including a missing key that reads as 0, hides all four.
            if (PlayerPrefs.GetInt("new_player") == 3)
            {
                pause_button.gameObject.SetActive(true);
                reset_button.gameObject.SetActive(true);
                undo_button.gameObject.SetActive(true);
                hint_button.gameObject.SetActive(true);
            }
            else
            {
                pause_button.gameObject.SetActive(false);
                reset_button.gameObject.SetActive(false);
                undo_button.gameObject.SetActive(false);
                hint_button.gameObject.SetActive(false);
            }
            
            game_complete_home_button.SetActive(false);
            game_complete_retry_button.SetActive(false);
            game_complete_continue_button.SetActive(false);

            // Cleared on every scene start because the static flag would otherwise still be true
            // from the previous stage's completion.
            is_game_over_on = false;
            // h_t_p picks how a tutorial scene behaves. With "new_game" the back button is hidden,
            // and with "tutorial" it stays visible.
            if (package_name == "tutorial" && PlayerPrefs.GetString("h_t_p") == "new_game")
            {
                back_btn.SetActive(false);
                coin_text.gameObject.SetActive(false);
            }
            else if (package_name == "tutorial" && PlayerPrefs.GetString("h_t_p") == "tutorial")
            {
                back_btn.SetActive(true);
                game_complete_home_button.SetActive(false);
                game_complete_retry_button.SetActive(false);
                game_complete_continue_button.SetActive(false);
                coin_text.gameObject.SetActive(false);
            }
            // Hides each bulb's completion glow, which the completion sequence turns back on.
            for (int j = 0; j <= blub_list.Count - 1; j++)
            {
                blub_list[j].gameObject.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Reads PlayerPrefs every frame, so coin, sound and undo changes made by any handler show
        /// up on the next frame without an explicit refresh.
        /// </summary>
        void Update()
        {
            if (PlayerPrefs.GetInt("new_player") == 3 && package_name != "tutorial")
            {
                coin_text.gameObject.SetActive(true);
                coin_text.text = "" + PlayerPrefs.GetInt("coin");
            }

        // While disabled, the button uses ColorTint so it draws in its disabled colour. Once
        // enabled, it switches back to its Animation transition.
        if (list_lines.Count == 0)
            {
                undo_button.transition = Selectable.Transition.ColorTint;
                undo_button.interactable = false;
            }
            else
            {
                undo_button.interactable = true;
                undo_button.transition = Selectable.Transition.Animation;
            }

            // Both video buttons follow network reachability every frame, so losing the connection
            // disables them on the next frame.
            if (Application.internetReachability != NetworkReachability.NotReachable)
            {
                video_show_yes.GetComponent<Button>().transition = Selectable.Transition.Animation;
                video_show_yes.GetComponent<Button>().interactable = true;

                video_bttn.GetComponent<Button>().transition = Selectable.Transition.Animation;
                video_bttn.GetComponent<Button>().interactable = true;
            }
            else
            {
                video_show_yes.GetComponent<Button>().transition = Selectable.Transition.ColorTint;
                video_show_yes.GetComponent<Button>().interactable = false;

                video_bttn.GetComponent<Button>().transition = Selectable.Transition.ColorTint;
                video_bttn.GetComponent<Button>().interactable = false;
            }
            // Only exact 1 and 0 change the buttons, and music_enabled and music_disabled write
            // only those two values. A missing key reads as 0 and shows the off button.
            float sound_manager = PlayerPrefs.GetFloat("music_manager");
            if(sound_manager == 1)
            {
                button_sound_on.gameObject.SetActive(true);
                button_sound_off.gameObject.SetActive(false);
            }
            else if(sound_manager == 0)
            {
                button_sound_off.gameObject.SetActive(true);
                button_sound_on.gameObject.SetActive(false);
            }
        }


     
   
        /// <summary>
        /// panel_on first sets the HUD animators to their hidden state and then shows the pause
        /// panel 0.5 seconds later.
        /// </summary>
        public void pause_btn()
        {
            audio_manager.instance.btn_click();
            StartCoroutine(panel_on(pause_panel));
        }
        /// <summary>
        /// panel_off closes the pause panel and then clears the HUD animator bools so the HUD
        /// returns.
        /// </summary>
        public void resume_btn()
        {
            audio_manager.instance.btn_click();
            AdManager.ShowInterstitialAd();
            StartCoroutine(panel_off(pause_panel));
        }
        /// <summary>
        /// The simple close leaves the HUD animators untouched because the scene changes anyway.
        /// The 0.5-second close finishes before load_scene's 0.7-second wait ends.
        /// </summary>
        public void help_btn()
        {
            audio_manager.instance.btn_click();
            AdManager.ShowInterstitialAd();
            StartCoroutine(panel_off_simple(pause_panel));
            StartCoroutine(load_scene("tutorial_scene"));
        }
        /// <summary>
        /// The pause panel's closing animation is set directly instead of through a coroutine,
        /// since the scene is replaced 0.7 seconds later. Both PlayerPrefs writes happen at once,
        /// before that load. Setting h_t_p to "tutorial" makes a later tutorial scene keep its back
        /// button.
        /// </summary>
        public void home_btn()
        {
            audio_manager.instance.btn_click();
            AdManager.ShowInterstitialAd();

            pause_panel.transform.GetChild(0).GetComponent<Animator>().SetBool("is_anim_on", true);
            StartCoroutine(load_scene("home_scene"));
            PlayerPrefs.SetString("h_t_p", "tutorial");
            PlayerPrefs.SetString("animation_play", "...");
        }
        /// <summary>
        /// Plays the closing animation on every completion element and returns home. Unlike retry
        /// and next_level, it shows no interstitial.
        /// </summary>
        public void home_btn_game_complete()
        {
            audio_manager.instance.btn_click();
            

            filled_logo.GetComponent<Animator>().SetBool("is_anim_on", true);
            middle_game_completed_component.GetComponent<Animator>().SetBool("is_anim_on", true);
            game_complete_text.gameObject.GetComponent<Animator>().SetBool("is_anim_on", true);
            game_complete_home_button.GetComponent<Animator>().SetBool("is_anim_on", true);
            game_complete_retry_button.GetComponent<Animator>().SetBool("is_anim_on", true);
            game_complete_continue_button.GetComponent<Animator>().SetBool("is_anim_on", true);

            StartCoroutine(load_scene("home_scene"));
        }
        /// <summary>
        /// Both coroutines start together, and panel_on_simple waits 0.5 seconds, so the pause
        /// panel finishes closing as the special chance panel appears. The HUD animators stay in
        /// their hidden state.
        /// </summary>
        public void video_btn()
        {
            audio_manager.instance.btn_click();
            StartCoroutine(panel_off_simple(pause_panel));
            StartCoroutine(panel_on_simple(special_chance_panel));
        }
        void fiverewardHandler(RewardedAdNetwork network, AdLocation location)
        {
           
        }

        public void h_t_p_panel_close()
        {
            audio_manager.instance.btn_click();
            StartCoroutine(panel_off(h_t_p_panel));
        }
        /// <summary>
        /// Opens the confirmation panel, and the reset happens only through reset_notify_yes_btn.
        /// </summary>
        public void reset_btn()
        {
            audio_manager.instance.btn_click();
            StartCoroutine(panel_on(reset_notify_panel));
        }
        /// <summary>
        /// Resets by reloading the scene named "level_" plus level_num; for example, level 7
        /// reloads "level_7" with a fresh Start.
        /// </summary>
        public void reset_notify_yes_btn()
        {
            audio_manager.instance.btn_click();
            AdManager.ShowInterstitialAd();
            StartCoroutine(panel_off(reset_notify_panel));
            StartCoroutine(load_scene("level_" + level_num));
        }
        /// <summary>
        /// Reloads the same stage from the completion screen after the completion elements play
        /// their closing animation.
        /// </summary>
        public void retry()
        {
            audio_manager.instance.btn_click();
            AdManager.ShowInterstitialAd();

            filled_logo.GetComponent<Animator>().SetBool("is_anim_on", true);
            middle_game_completed_component.GetComponent<Animator>().SetBool("is_anim_on", true);
            game_complete_text.gameObject.GetComponent<Animator>().SetBool("is_anim_on", true);
            game_complete_home_button.GetComponent<Animator>().SetBool("is_anim_on", true);
            game_complete_retry_button.GetComponent<Animator>().SetBool("is_anim_on", true);
            game_complete_continue_button.GetComponent<Animator>().SetBool("is_anim_on", true);

            StartCoroutine(load_scene("level_" + level_num));
        }
        public void reset_notify_no_btn()
        {
            audio_manager.instance.btn_click();
            StartCoroutine(panel_off(reset_notify_panel));
        }
        /// <summary>
        /// Pops the newest line, hides it and rechecks the lights. With an empty stack the press
        /// only plays the click sound.
        /// </summary>
        public void undo_btn()
        {
            audio_manager.instance.btn_click();
            if (list_lines.Count > 0)
            {
                list_lines[list_lines.Count-1].gameObject.SetActive(false);
                list_lines.RemoveAt(list_lines.Count-1);
                Battery.GetComponent<object_script>().check_for_light_on();
            }
        }
        /// <summary>
        /// Costs 25 coins, and the charge is taken only when an inactive line is found. For
        /// example, 30 coins become 5 after a hint, and with every line already active nothing is
        /// charged. With fewer than 25 coins, the video offer opens when online and the notice
        /// panel opens otherwise.
        /// </summary>
        public void hint_btn()
        {
            audio_manager.instance.btn_click();

            if (PlayerPrefs.GetInt("coin") >= 25)
            {
                for (int i = 0; i <= lines.Count - 1; i++)
                {
                    if (!lines[i].activeSelf)
                    {
                        PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") - 25);
                        lines[i].SetActive(true);
                        // Positions the revealed line through the object_script on its
                        // line_script's parent2.
                        lines[i].GetComponent<line_script>().parent2.GetComponent<object_script>().line_pos_set();
                        // Turning off raycastTarget keeps the player from touching the line the
                        // hint revealed.
                        lines[i].GetComponent<Image>().raycastTarget = false;
                        Battery.GetComponent<object_script>().check_for_light_on();
                        break;
                    }
                }
            }
            else
            {
                if (Application.internetReachability != NetworkReachability.NotReachable)
                {
                    StartCoroutine(panel_on(video_panel));
                }
                else
                {
                    StartCoroutine(panel_on(notify_panel));
                }
            }
        }
       public void notify_cancle()
        {
            audio_manager.instance.btn_click();
            StartCoroutine(panel_off(notify_panel));
        }
        /// <summary>
        /// Removing the handler before adding it keeps at most one subscription, so repeated
        /// presses still pay only once per completed video.
        /// </summary>
        public void special_chance_yes()
        {
            audio_manager.instance.btn_click();
            AdManager.RewardedAdCompleted -= rewardHandler;
            AdManager.RewardedAdCompleted += rewardHandler;
            AdManager.ShowRewardedAd();
        }
        /// <summary>
        /// The handler unsubscribes itself first, so one completed video adds 25 coins exactly
        /// once. That is the price of one hint, and both offer panels close.
        /// </summary>
        void rewardHandler(RewardedAdNetwork network, AdLocation location)
        {
            AdManager.RewardedAdCompleted -= rewardHandler;
            StartCoroutine(panel_off(special_chance_panel));
            StartCoroutine(panel_off(video_panel));
            PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 25);
        }
        /// <summary>
        /// A video closed before its end never completes, so the handler is also removed when this
        /// stage's scene goes.
        /// </summary>
        void OnDestroy()
        {
            AdManager.RewardedAdCompleted -= rewardHandler;
        }
        /// <summary>
        /// Closes both offer panels without a reward, restoring the HUD through panel_off.
        /// </summary>
        public void special_chance_no()
        {
            audio_manager.instance.btn_click();
            StartCoroutine(panel_off(special_chance_panel));
            StartCoroutine(panel_off(video_panel));
        }
        /// <summary>
        /// The 25 coins are deducted before the search and without a balance check, so the charge
        /// applies even when no inactive line remains. Otherwise it reveals the same first inactive
        /// line as hint_btn.
        /// </summary>
        public void hint_use_yes_btn()
        {
            audio_manager.instance.btn_click();
            StartCoroutine(panel_off(hint_use_panel));

            PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") - 25);
            for (int i = 0; i <= lines.Count - 1; i++)
            {
                if (!lines[i].activeSelf)
                {
                    lines[i].SetActive(true);
                    lines[i].GetComponent<line_script>().parent2.GetComponent<object_script>().line_pos_set();
                    lines[i].GetComponent<Image>().raycastTarget = false;
                    Battery.GetComponent<object_script>().check_for_light_on();
                    break;
                }
            }
        }
        /// <summary>
        /// Closes the hint confirmation without spending coins.
        /// </summary>
        public void hint_use_no_btn()
        {
            audio_manager.instance.btn_click();
            StartCoroutine(panel_off(hint_use_panel));
        }
        /// <summary>
        /// The stage is complete only when every bulb in blub_list is on. One unlit bulb ends the
        /// check early. With an empty list, the stage counts as complete straight away. Once the
        /// stage is over, later calls (one for each glow) return at once, so it completes once.
        /// </summary>
        public void level_complete_check()
        {
            if (is_game_over_on)
            {
                return;
            }
            for (int j = 0; j <= blub_list.Count - 1; j++)
            {
                if (blub_list[j].is_on == false)
                {
                    return;
                }
            }
            level_complete();
        }
        public void level_complete()
        {
            // This static flag is set before the delayed sequence starts, so other scripts, and
            // level_complete_check, see the game is over during the half-second wait. Start clears
            // it again when a scene loads.
            is_game_over_on = true;
            StartCoroutine(level_complete_after_some_time());
        }
        /// <summary>
        /// First sets the HUD animators to their hidden state, then waits 0.5 seconds, then plays
        /// the completion sound and builds the result screen.
        /// </summary>
        IEnumerator level_complete_after_some_time()
        { 
            if (PlayerPrefs.GetInt("new_player") == 3)
            {
                back_btn.GetComponent<Animator>().SetBool("is_anim_on", true);
                level.GetComponent<Animator>().SetBool("is_anim_on", true);
                coin_text.GetComponent<Animator>().SetBool("is_anim_on", true);
                pause_button.GetComponent<Animator>().SetBool("is_anim_on", true);
                reset_button.GetComponent<Animator>().SetBool("is_anim_on", true);
                undo_button.GetComponent<Animator>().SetBool("is_anim_on", true);
                hint_button.GetComponent<Animator>().SetBool("is_anim_on", true);
            }
            yield return new WaitForSeconds(0.5f);

            audio_manager.instance.level_complete();
            if (PlayerPrefs.GetInt("new_player") == 3)
            {
                // Scales the board for the completion view by stage number; for example, level 3
                // gives 0.7 and level 12 gives 0.55. Levels above 12 keep their current scale.
                if (package_name == "package")
                {
                    if (level_num == 1 || level_num == 6)
                    {
                        scalling_panel.transform.localScale = new Vector3(0.65f, 0.65f, 0.65f);
                    }
                    else if (level_num == 2 || level_num == 3 || level_num == 4 || level_num == 5)
                    {
                        scalling_panel.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                    }
                    else if (level_num == 7 || level_num == 8 || level_num == 9 || level_num == 10 || level_num == 11)
                    {
                        scalling_panel.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
                    }
                    if (level_num == 12)
                    {
                        scalling_panel.transform.localScale = new Vector3(0.55f, 0.55f, 0.55f);
                    }
                }
                // Turns on every bulb's glow child that Start hid.
                for (int i = 0; i <= blub_list.Count - 1; i++)
                {
                    blub_list[i].gameObject.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                }

                // A first clear finds 0 in the per-stage key. It then increments total_levels and
                // the package count, stores 1 so repeats skip this branch, shows the trophy and
                // adds 5 coins. A repeat clear shows "Level completed..." without a trophy or
                // coins.
                if (PlayerPrefs.GetInt(package_name + "level" + level_num) == 0)
                {
                    PlayerPrefs.SetInt("total_levels", PlayerPrefs.GetInt("total_levels") + 1);

                    PlayerPrefs.SetInt(package_name + "level" + level_num, 1);
                    PlayerPrefs.SetInt(package_name + "_levels", PlayerPrefs.GetInt(package_name + "_levels") + 1);
                    // The percentage comes from level_num out of 12, not from the count of cleared
                    // stages. For example, level 5 gives 500 / 12 = 41.666..., which is shown as
                    // 41.67.
                    float percentage = level_num * 100f / 12f;
                    Math.Round(percentage, 2);
                    Debug.Log(percentage);
                    game_complete_text.text = Math.Round(percentage,2) + "% process to get";
                    trophy.gameObject.SetActive(true);

                   PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 5);

                }
                else if (PlayerPrefs.GetInt(package_name + "level" + level_num) == 1)
                {
                    game_complete_text.text = "Level completed...";
                    trophy.gameObject.SetActive(false);
                }
                
                // Swaps the in-game HUD and control buttons for the completed layout with home,
                // retry and continue.
                top_game_component.SetActive(false);
                bottom_game_component.SetActive(false);
                filled_logo.SetActive(true);

                
               
                pause_button.gameObject.SetActive(false);
                reset_button.gameObject.SetActive(false);
                undo_button.gameObject.SetActive(false);
                hint_button.gameObject.SetActive(false);
                game_complete_home_button.SetActive(true);
                game_complete_retry_button.SetActive(true);
                game_complete_continue_button.SetActive(true);

                middle_game_completed_component.SetActive(true);
                
                
                
            }
            else if (package_name == "tutorial" && PlayerPrefs.GetString("h_t_p") == "tutorial" && PlayerPrefs.GetInt("new_player") != 3)
            {
                for (int i = 0; i <= blub_list.Count - 1; i++)
                {
                    blub_list[i].gameObject.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                }

                // The tutorial offers only continue. This branch and the next differ only in the
                // h_t_p value they match.
                game_complete_continue_button.SetActive(true);
                game_complete_home_button.SetActive(false);
                game_complete_retry_button.SetActive(false);
            }
            else if(package_name == "tutorial" && PlayerPrefs.GetString("h_t_p") == "new_game"  && PlayerPrefs.GetInt("new_player") != 3)
            {
                for (int i = 0; i <= blub_list.Count - 1; i++)
                {
                    blub_list[i].gameObject.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
                }

                game_complete_continue_button.SetActive(true);
                game_complete_home_button.SetActive(false);
                game_complete_retry_button.SetActive(false);
            }
        }
        /// <summary>
        /// Loads the next stage only for "package"; for example, level 4 loads "level_5". Any other
        /// package plays the closing animations but loads nothing here.
        /// </summary>
        public void next_level()
        {
            audio_manager.instance.btn_click();
            AdManager.ShowInterstitialAd();
            filled_logo.GetComponent<Animator>().SetBool("is_anim_on", true);
            middle_game_completed_component.GetComponent<Animator>().SetBool("is_anim_on", true);
            game_complete_text.gameObject.GetComponent<Animator>().SetBool("is_anim_on", true);
            game_complete_home_button.GetComponent<Animator>().SetBool("is_anim_on", true);
            game_complete_retry_button.GetComponent<Animator>().SetBool("is_anim_on", true);
            game_complete_continue_button.GetComponent<Animator>().SetBool("is_anim_on", true);
            if (package_name == "package")
            {
                StartCoroutine(load_scene("level_" + (level_num + 1)));
            }
        }
        /// <summary>
        /// Sets the HUD animators to their hidden state and goes to level selection after 0.7
        /// seconds.
        /// </summary>
        public void back_level()
        {
            audio_manager.instance.btn_click();
            AdManager.ShowInterstitialAd(); 
            back_btn.GetComponent<Animator>().SetBool("is_anim_on", true);
            level.GetComponent<Animator>().SetBool("is_anim_on", true);
            coin_text.GetComponent<Animator>().SetBool("is_anim_on", true);
            pause_button.GetComponent<Animator>().SetBool("is_anim_on", true);
            reset_button.GetComponent<Animator>().SetBool("is_anim_on", true);
            undo_button.GetComponent<Animator>().SetBool("is_anim_on", true);
            hint_button.GetComponent<Animator>().SetBool("is_anim_on", true);

            StartCoroutine(load_scene("level_selection_scene"));

            PlayerPrefs.SetString("animation_play", "...");
        }
        /// <summary>
        /// Leaves for level selection from the pause panel without an interstitial.
        /// </summary>
        public void level_select()
        {
            audio_manager.instance.btn_click();
            pause_panel.transform.GetChild(0).GetComponent<Animator>().SetBool("is_anim_on", true);
            StartCoroutine(load_scene("level_selection_scene"));
        }
        /// <summary>
        /// Writes 0 only when the stored value is 1, and Update then swaps the visible sound button
        /// on the next frame.
        /// </summary>
        public void music_enabled()
        {
            audio_manager.instance.btn_click();

            float music_manager = PlayerPrefs.GetFloat("music_manager");
            if(music_manager == 1)
            {
                music_manager = 0;
                PlayerPrefs.SetFloat("music_manager", music_manager);
            }
        }
        /// <summary>
        /// The counterpart of music_enabled: it writes 1 only when the stored value is 0, and plays
        /// no click sound.
        /// </summary>
        public void music_disabled()
        {
            float music_manager = PlayerPrefs.GetFloat("music_manager");
            if (music_manager == 0)
            {
                music_manager = 1;
                PlayerPrefs.SetFloat("music_manager", music_manager);
            }
        }
        /// <summary>
        /// The 0.7-second delay is longer than the 0.5-second panel animations, so closing
        /// animations can play before the scene is replaced.
        /// </summary>
        IEnumerator load_scene(string scene_name)
        {
            yield return new WaitForSeconds(0.7f);
            SceneManager.LoadScene(scene_name);
        }
        /// <summary>
        /// Plays the closing state on the panel's first child, hides the panel after 0.5 seconds,
        /// then clears the HUD bools so the HUD comes back. It pairs with panel_on.
        /// </summary>
        IEnumerator panel_off(GameObject panel)
        {
            panel.transform.GetChild(0).GetComponent<Animator>().SetBool("is_anim_on", true);
            yield return new WaitForSeconds(0.5f);
            panel.SetActive(false);
            back_btn.GetComponent<Animator>().SetBool("is_anim_on", false);
            level.GetComponent<Animator>().SetBool("is_anim_on", false);
            coin_text.GetComponent<Animator>().SetBool("is_anim_on", false);
            pause_button.GetComponent<Animator>().SetBool("is_anim_on", false);
            reset_button.GetComponent<Animator>().SetBool("is_anim_on", false);
            undo_button.GetComponent<Animator>().SetBool("is_anim_on", false);
            hint_button.GetComponent<Animator>().SetBool("is_anim_on", false);
        }
        /// <summary>
        /// Same close as panel_off, but it leaves the HUD animators as they are.
        /// </summary>
        IEnumerator panel_off_simple(GameObject panel)
        {
            panel.transform.GetChild(0).GetComponent<Animator>().SetBool("is_anim_on", true);
            yield return new WaitForSeconds(0.5f);
            panel.SetActive(false);
        }
        /// <summary>
        /// Waits 0.5 seconds before showing the panel so an outgoing panel can close first.
        /// Clearing the child's bool plays its open state.
        /// </summary>
        IEnumerator panel_on_simple(GameObject panel)
        {
           
                yield return new WaitForSeconds(0.5f);
                panel.SetActive(true);
                
               
                panel.transform.GetChild(0).GetComponent<Animator>().SetBool("is_anim_on", false);
            
        }
        /// <summary>
        /// Sets the HUD animators to their hidden state, then after 0.5 seconds shows the panel and
        /// clears its child's bool so it animates open.
        /// </summary>
        IEnumerator panel_on(GameObject panel)
        {
            back_btn.GetComponent<Animator>().SetBool("is_anim_on", true);
            level.GetComponent<Animator>().SetBool("is_anim_on", true);
            coin_text.GetComponent<Animator>().SetBool("is_anim_on", true);
            pause_button.GetComponent<Animator>().SetBool("is_anim_on", true);
            reset_button.GetComponent<Animator>().SetBool("is_anim_on", true);
            undo_button.GetComponent<Animator>().SetBool("is_anim_on", true);
            hint_button.GetComponent<Animator>().SetBool("is_anim_on", true);
            yield return new WaitForSeconds(0.5f);
            panel.SetActive(true);
            panel.transform.GetChild(0).GetComponent<Animator>().SetBool("is_anim_on", false);
        }
    }
}
