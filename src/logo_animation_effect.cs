/*
 * Fills the logo image a little each frame, showing the start particles while it is empty and the
 * end particles once it is full. It then triggers the parent's "call" animation and loads the home
 * scene a second later.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class logo_animation_effect : MonoBehaviour
{
    private int image_filled_amount;
    public GameObject satrting_particals, ending_particals;
    public bool is_enabled;

    private void Start()
    {
        satrting_particals.SetActive(false);
        ending_particals.SetActive(false);
        // animation_play ends up empty either way, because the next line sets it again.
        if (!PlayerPrefs.HasKey("animation_play"))
        {
            PlayerPrefs.SetString("animation_play", string.Empty);
        }
        PlayerPrefs.SetString("animation_play", string.Empty);
    }

    private void Update()
    {
        animation_set();
    }


    void animation_set()
    {
        if (!is_enabled)
        {
            if (gameObject.GetComponent<Image>().fillAmount == 0)
            {
                satrting_particals.SetActive(true);
            }
            if (gameObject.GetComponent<Image>().fillAmount == 1)
            {
                ending_particals.SetActive(true);
                // Setting is_enabled stops all further updates, so the trigger and the coroutine
                // start only once.
                is_enabled = true;
                gameObject.transform.parent.GetComponent<Animator>().SetTrigger("call");
                StartCoroutine(start_again());
            }
            if (gameObject.GetComponent<Image>().fillAmount >= 0 && gameObject.GetComponent<Image>().fillAmount <= 1.0f)
            {
                // At 0.15 per second the fill goes from 0 to 1 in about 6.7 seconds. Image clamps
                // fillAmount to 0–1, so the additions land exactly on 1 for the full check above.
                gameObject.GetComponent<Image>().fillAmount += Time.deltaTime * .15f;
            }
        }
    }

    IEnumerator start_again()
    {
        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene("home_scene");
    }
}
