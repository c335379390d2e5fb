/*
 * Shows the first tutorial hand every frame while the game is running and hides it once the
 * game-over flag is set.
 */
using UnityEngine;
using UnityEngine.UI;

namespace link_connect
{
    public class tutorial_script : MonoBehaviour
    {
        public GameObject tutorial_page1_hand;
        public object_script obj;
        bool play;
        void Start()
        {
            // Replaces any value assigned in the inspector with the object_script on the same
            // object.
            obj = GetComponent<object_script>();


        }

        // Update is called once per frame
        void Update()
        {
            if (!game_UI_Manager.is_game_over_on)
            {
                tutorial_page1_hand.SetActive(true);
            }
            else
            {
                tutorial_page1_hand.SetActive(false);
            }
        }
    }
}
