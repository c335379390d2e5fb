/*
 * Handles pointer input on a connecting line. A press is forwarded to the empty enter handler
 * unless the game is over. A release raises SelectionEnded; outside game over, it also hides the
 * line and has its two object_script ends recheck and reposition their lines. is_off_line is a
 * static flag shared by every line.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace link_connect
{
    public class line_script : MonoBehaviour, IPointerDownHandler, IEventSystemHandler, IPointerEnterHandler, IPointerUpHandler
    {
        public static bool is_off_line = false;
        public static event OnSelectionStarted SelectionStarted;

        public static event OnDotSelected DotSelected;

        public static event OnSelectionEnded SelectionEnded;

        public void OnPointerDown(PointerEventData eventData)
        {
            if (!game_UI_Manager.is_game_over_on)
            {
                OnPointerEnter(eventData);
            }
        }

        //function for pointer enter event
        public void OnPointerEnter(PointerEventData eventData)
        {

        }

        //function for pointer up event
        public void OnPointerUp(PointerEventData eventData)
        {
            // Raised even after game over, whenever there are subscribers.
            if (SelectionEnded != null)
            {
                SelectionEnded();
            }
            if (!game_UI_Manager.is_game_over_on )
            {
                // When "new_player" is 2, the flag is set once the entries at indices 0 and 1 of
                // parent1.right_list are both active.
                if (PlayerPrefs.GetInt("new_player") == 2 && parent1.right_list.Count > 0)
                {
                    Debug.Log(parent1.right_list[0].gameObject.activeSelf + "....." + parent1.right_list[1].gameObject.activeSelf);
                    if (parent1.right_list[0].gameObject.activeSelf && parent1.right_list[1].gameObject.activeSelf)
                    {
                        is_off_line = true;
                    }
                }
                // The line is hidden before parent1's checks and both ends' repositioning run, so
                // those calls see it as inactive.
                gameObject.SetActive(false);
                parent1.line_check();
                parent1.line_pos_set();
                parent2.line_pos_set();
                parent1.check_for_light_on();
            }
        }

        public object_script parent1;

        public object_script parent2;

        public delegate void OnDotSelected();

        public delegate void OnSelectionEnded();

        public delegate void OnSelectionStarted();
    }
}
