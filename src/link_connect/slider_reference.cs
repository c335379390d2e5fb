/*
 * Configures the CustomSlider on the same object from an integer direction, wires its fill and
 * handle from fixed child positions, and hides the slider whenever the linked object_Touch_IO ends
 * a selection.
 */
using UnityEngine;
using UnityEngine.UI;

namespace link_connect
{
    public class slider_reference : MonoBehaviour
    {
        public int direction;
        public object_Touch_IO touch_io;
        private void Start()
        {
            touch_io.SelectionEnded += slider;
            // Directions 0 and 3 fill right to left, and 1 and 2 fill left to right; any other
            // value leaves the direction set in the scene.
            if (direction == 0 || direction == 3)
            {
                gameObject.GetComponent<CustomSlider>().direction = Slider.Direction.RightToLeft;
            }
            else if (direction == 1 || direction == 2)
            {
                gameObject.GetComponent<CustomSlider>().direction = Slider.Direction.LeftToRight;
            }
            // Expects the fill under the second child and the handle under the third, so
            // reordering the hierarchy breaks these lookups.
            gameObject.GetComponent<CustomSlider>().fillRect = gameObject.transform.GetChild(1).GetChild(0).GetComponent<RectTransform>();
            gameObject.GetComponent<CustomSlider>().handleRect = gameObject.transform.GetChild(2).GetChild(0).GetComponent<RectTransform>();


        }
        public void slider()
        {
            this.gameObject.SetActive(false);

        }
    }
}
