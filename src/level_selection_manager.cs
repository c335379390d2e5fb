/*
 * Drives the level select screen. On start it marks each of the twelve package buttons as open or
 * locked from saved per-level flags. The public handlers set the "is_anim_on" animator flag on the
 * four rows, the back button and the title, play the click sound, and start a delayed scene load
 * so the exit animations can run first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class level_selection_manager : MonoBehaviour
{
    /// <summary>
    /// Indexed from 0 for level 1. Start reads indices 0 to 11, so at least twelve buttons must be
    /// assigned.
    /// </summary>
    public GameObject[] package1_buttons;
    public GameObject back_btn, title_text;
    public GameObject first_row, second_row, third_row, fourth_row;

    private void Start()
    {
        // Button i is open when "packagelevel"+i equals 1; for example, button 2 (level 3) opens
        // once packagelevel2 is set. Child 0 is shown for an open button and child 1 for a locked
        // one. Turning off raycastTarget stops a locked button from taking clicks.
        for (int i = 0; i <= 11; i++)
        {
            if (i!=0)
            {
                if (PlayerPrefs.GetInt("packagelevel"+i) == 1)
                {
                    package1_buttons[i].transform.GetChild(0).gameObject.SetActive(true);
                    package1_buttons[i].transform.GetChild(1).gameObject.SetActive(false);
                    package1_buttons[i].GetComponent<Image>().raycastTarget = true;
                }
                else
                {
                    package1_buttons[i].transform.GetChild(0).gameObject.SetActive(false);
                    package1_buttons[i].transform.GetChild(1).gameObject.SetActive(true);
                    package1_buttons[i].GetComponent<Image>().raycastTarget = false;
                }
            }
            else if (i == 0)
            {
                package1_buttons[i].transform.GetChild(0).gameObject.SetActive(true);
                package1_buttons[i].transform.GetChild(1).gameObject.SetActive(false);
                package1_buttons[i].GetComponent<Image>().raycastTarget = true;
            }
        }
    }

    private void Update()
    {
    }

    public void back()
    {
        first_row.GetComponent<Animator>().SetBool("is_anim_on", true);
        second_row.GetComponent<Animator>().SetBool("is_anim_on", true);
        third_row.GetComponent<Animator>().SetBool("is_anim_on", true);
        fourth_row.GetComponent<Animator>().SetBool("is_anim_on", true);
        audio_manager.instance.btn_click();
        back_btn.GetComponent<Animator>().SetBool("is_anim_on", true);
        title_text.GetComponent<Animator>().SetBool("is_anim_on", true);
        StartCoroutine(load_scene("home_scene"));
        PlayerPrefs.SetString("animation_play", "...");
    }

    /// <summary>
    /// num is 1-based: level num loads only when packagelevel(num-1) is 1, the same flag Start
    /// reads for button num-1, so level 3 needs packagelevel2. Level 1 needs no flag. The
    /// interstitial ad is requested before this check, so it is shown even when a locked level is
    /// pressed.
    /// </summary>
    public void levelselection_selection(int num)
    {
        EasyMobile.AdManager.ShowInterstitialAd();
        if (num != 1)
        {
            if (PlayerPrefs.GetInt("packagelevel" + (num-1)) == 1)
            {
                first_row.GetComponent<Animator>().SetBool("is_anim_on", true);
                second_row.GetComponent<Animator>().SetBool("is_anim_on", true);
                third_row.GetComponent<Animator>().SetBool("is_anim_on", true);
                fourth_row.GetComponent<Animator>().SetBool("is_anim_on", true);
                audio_manager.instance.btn_click();
                back_btn.GetComponent<Animator>().SetBool("is_anim_on", true);
                title_text.GetComponent<Animator>().SetBool("is_anim_on", true);
                StartCoroutine(load_scene("level_" + num));
            }
        }
        else if(num == 1)
        {
            first_row.GetComponent<Animator>().SetBool("is_anim_on", true);
            second_row.GetComponent<Animator>().SetBool("is_anim_on", true);
            third_row.GetComponent<Animator>().SetBool("is_anim_on", true);
            fourth_row.GetComponent<Animator>().SetBool("is_anim_on", true);
            audio_manager.instance.btn_click();
            back_btn.GetComponent<Animator>().SetBool("is_anim_on", true);
            title_text.GetComponent<Animator>().SetBool("is_anim_on", true);
            StartCoroutine(load_scene("level_" + num));
        }
    }

    /// <summary>
    /// The half-second wait lets the exit animations play before the scene is replaced.
    /// </summary>
    IEnumerator load_scene(string scene_name)
    {
        yield return new WaitForSeconds(0.5f);
        SceneManager.LoadScene(scene_name);
    }
}
