/*
 * Steps through a three-canvas tutorial, showing one canvas at a time and storing progress in the
 * "new_player" preference as 0, 1, 2 and finally 3. The last step or back leaves for another
 * scene, with "h_t_p" choosing between level_1 and the home scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace link_connect
{
    public class tutorial_script_manager : MonoBehaviour
    {
        public GameObject canvas1,canvas2,canvas3;
        // Start is called before the first frame update
        void Start()
        {
            // Progress is reset on each load, so entering the scene always restarts at canvas1.
            PlayerPrefs.SetInt("new_player", 0);
            canvas1.SetActive(true);
            canvas2.SetActive(false);
            canvas3.SetActive(false);

        }

        public void continue_canvas1()
        {
            audio_manager.instance.btn_click();
            canvas2.SetActive(true);
            canvas1.SetActive(false);
            PlayerPrefs.SetInt("new_player", 1);


        }
        public void continue_canvas2()
        {
            audio_manager.instance.btn_click();
            canvas3.SetActive(true);
            canvas2.SetActive(false);
            // Value 2 is the state that tutorial_script_2 acts on.
            PlayerPrefs.SetInt("new_player", 2);
            


        }
        public void continue_canvas3()
        {
            audio_manager.instance.btn_click();
            // "new_game" leads to level_1 and "tutorial" (set when opened through help) leads home.
            // Any other value leaves the player on this screen.
            if (PlayerPrefs.GetString("h_t_p") == "new_game")
            {
                PlayerPrefs.SetInt("new_player",3);
                SceneManager.LoadScene("level_1");
            }
            else if (PlayerPrefs.GetString("h_t_p") == "tutorial")
            {
                PlayerPrefs.SetInt("new_player", 3);
                PlayerPrefs.SetString("tutorial", "completed");
                SceneManager.LoadScene("home_scene");
                // Written after LoadScene yet still stored, because LoadScene completes on the
                // next frame.
                PlayerPrefs.SetString("home_manager", "return_from_tutorial");
            }
        }

        /// <summary>
        /// Leaves from any step for the home scene and sets new_player to 3 like the finish paths,
        /// but without setting "tutorial" to "completed".
        /// </summary>
        public void back()
        {
            
            
                SceneManager.LoadScene("home_scene");

                PlayerPrefs.SetString("home_manager", "return_from_tutorial");
                PlayerPrefs.SetInt("new_player", 3);
            

        }
    }

}
