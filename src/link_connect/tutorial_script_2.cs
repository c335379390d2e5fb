/*
 * Drives the hint texts and two hand prompts of a tutorial step. Start locks the battery's upward
 * move and touch on blub1. Update polls every frame, moving from text_1 to text_2 once blub2's
 * counter reaches -1. When the shared line_script.is_off_line flag turns true, it lifts both locks
 * and shows text_3 with the second hand.
 */
using UnityEngine;
using UnityEngine.UI;


namespace link_connect
{
    /// <summary>
    /// Third tutorial page. It acts only while "new_player" is 2 and keys on the object names
    /// "blub1" and "blub2".
    /// </summary>
    public class tutorial_script_2 : MonoBehaviour
    {
        public GameObject tutorial_page1_hand;
        public GameObject tutorial_page2_hand;
        public object_script obj;
        bool play;

        public GameObject text_1,text_2,text_3;
        void Start()
        {
            // The texts always start on text_1; only the locks below depend on the preference.
            text_1.SetActive(true);
            text_2.SetActive(false);
            text_3.SetActive(false);

            tutorial_page2_hand.SetActive(false);
            if (PlayerPrefs.GetInt("new_player")==2)
            {
                // A battery piece cannot move up, and blub1 cannot be touched at all, until Update
                // sees is_off_line.
                if( obj.is_battery)
                {
                    obj.up = false;

                }
                if (this.gameObject.transform.name == "blub1")
                {
                    this.obj.GetComponent<object_Touch_IO>().enabled = false;

                }
            }

        }

        // Update is called once per frame
        void Update()
        {
            if (PlayerPrefs.GetInt("new_player") == 2)
            {
                // blub2's connection_counter at -1 starts the first hand's "on" animation and
                // switches to text_2.
                if (obj.transform.name == "blub2" && obj.connection_counter == -1)
                {

                    if (!play)
                    {
                        tutorial_page1_hand.GetComponent<Animator>().SetBool("on",true);
                        text_1.SetActive(false);
                        text_2.SetActive(true);
                        text_3.SetActive(false);
                    }
                    Debug.Log("debuged");
                }
                 // This runs before the is_off_line check, so when blub1's counter is 0 the flag
                 // is cleared and the unlock block is skipped for this instance in the same frame.
                 if (obj.transform.name == "blub1" && obj.connection_counter == 0)
                {
                    line_script.is_off_line = false;
                    tutorial_page2_hand.SetActive(false);
                    text_1.SetActive(false);
                    text_2.SetActive(false);
                    text_3.SetActive(false);
                }
                // Lifts the Start locks and switches to text_3 with the second hand; this repeats
                // every frame while the flag stays true.
                if (line_script.is_off_line)
                {
                    text_1.SetActive(false);
                    text_2.SetActive(false);
                    text_3.SetActive(true);

                    if (this.gameObject.transform.name == "blub1")
                    {
                        this.obj.GetComponent<object_Touch_IO>().enabled = true;

                    }
                    if (obj.is_battery)
                    {
                        obj.up = true;
                        

                    }
                    tutorial_page1_hand.SetActive(false);
                    tutorial_page2_hand.SetActive(true);
                }
            }
            
        }
    }

}
