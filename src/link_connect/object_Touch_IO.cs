/*
 * Turns pointer presses and drags on a piece into a move in one direction. A press opens a
 * selection shared by every instance, enlarges the piece and records its position. Drags compare
 * screen-pixel movement against SWIPE_THRESHOLD and world distance from the piece, then reveal and
 * drive one of four sliders. Release calls the matching move on object_script when that slider
 * holds a value above zero. Pointer down must come first, since it sets the piece position and
 * swipe origin that later drags read. Listeners follow the selection through three events, and the
 * static hand_show flag is raised after any move.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace link_connect
{
    /// <summary>
    /// Guarantees an object_script on this object, so the GetComponent call in Awake finds one.
    /// </summary>
    [RequireComponent(typeof(object_script))]

    public class object_Touch_IO : MonoBehaviour, IPointerDownHandler, IPointerEnterHandler, IPointerUpHandler, IBeginDragHandler, IDragHandler,
        IEndDragHandler
    {
        //Delegates
        public delegate void OnDotSelected(object_script obj);
        /// <summary>
        /// Raised from OnPointerEnter while a selection is held; a subscriber must be present for
        /// the swipe origin to be reset there.
        /// </summary>
        public event OnDotSelected DotSelected;

        public delegate void OnSelectionEnded();
        public delegate void OnSelectionStarted();

        public event OnSelectionStarted SelectionStarted;
        public event OnSelectionEnded SelectionEnded;
        /// <summary>
        /// Static, so all pieces share it: only one selection can be open at a time, and entering
        /// another piece while it is set raises that piece's DotSelected.
        /// </summary>
        private static bool hasSelection = false;

        /// <summary>
        /// fingerDown is the latest pointer position in screen pixels, and fingerUp is the point
        /// the last accepted swipe was measured from; drag_direction works from their difference.
        /// </summary>
        private Vector2 fingerDown;
        private Vector2 fingerUp;
        object_script object_sr;
        public Slider left, right, up, down;
        private bool left_side,right_side,up_side,down_side;
        /// <summary>
        /// In screen pixels; a drag must move more than this along its main axis before any slider
        /// reacts.
        /// </summary>
        public float SWIPE_THRESHOLD = 20f;
        /// <summary>
        /// World-space margin past the piece's centre. For example, with the piece at y 1.0 the
        /// pointer must pass y 1.35 before the up slider opens.
        /// </summary>
        private float distance = 0.35f;
        /// <summary>
        /// piece_pos is captured once per press; pointer_pos is refreshed only in OnDrag.
        /// </summary>
        private Vector3 piece_pos;
        private Vector3 pointer_pos;
        /// <summary>
        /// Static; set true after a move on any piece and never cleared in this class.
        /// </summary>
        public static bool hand_show;
        private void Awake()
        {
            object_sr = GetComponent<object_script>();
        }

        void Start()
        {
            // Sliders start hidden and empty; drag_direction reveals at most one of them at a
            // time.
            up.gameObject.SetActive(false);
            down.gameObject.SetActive(false);
            left.gameObject.SetActive(false);
            right.gameObject.SetActive(false);

            up.value = 0;
            down.value = 0;
            right.value = 0;
            left.value = 0;
            

            
        }
        #region Events

        /// <summary>
        /// Only the first press opens a selection. It calls OnPointerEnter itself so the pressed
        /// piece is reported and the swipe origin is reset before any drag.
        /// </summary>
        public void OnPointerDown(PointerEventData eventData)
        {
            if (!game_UI_Manager.is_game_over_on)
            {
                if (!hasSelection)
                {
                    
                    hasSelection = true;
                    if (SelectionStarted != null)
                    {
                      
                        SelectionStarted();
                    }
                    OnPointerEnter(eventData);
                    audio_manager.instance.blub_touch();
                    // drag_direction measures the pointer against this cached position, not the
                    // live transform.
                    piece_pos = this.object_sr.transform.position;
                    
                    // Growth depends on the package: main image plus 100 for package, tutorial and
                    // package2, plus 50 for package9, and no change for other packages; the
                    // counter text grows by 10 in both enlarged cases.
                    if (object_sr.ui_manager.package_name == "package" || object_sr.ui_manager.package_name == "tutorial" || object_sr.ui_manager.package_name == "package2" )
                    {
                        object_sr.main_img.rectTransform.sizeDelta = new Vector3(object_sr.main_img.rectTransform.sizeDelta.x + 100, object_sr.main_img.rectTransform.sizeDelta.y + 100, 0);
                        object_sr.counter_text.rectTransform.sizeDelta = new Vector3(object_sr.counter_text.rectTransform.sizeDelta.x + 10, object_sr.counter_text.rectTransform.sizeDelta.y + 10, 0);
                    }
                    else if (object_sr.ui_manager.package_name == "package9")
                    {
                        object_sr.main_img.rectTransform.sizeDelta = new Vector3(object_sr.main_img.rectTransform.sizeDelta.x + 50, object_sr.main_img.rectTransform.sizeDelta.y + 50, 0);
                        object_sr.counter_text.rectTransform.sizeDelta = new Vector3(object_sr.counter_text.rectTransform.sizeDelta.x + 10, object_sr.counter_text.rectTransform.sizeDelta.y + 10, 0);
                    }
                   
                }
            }
            
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            if (!game_UI_Manager.is_game_over_on)
            {
                if (hasSelection)
                {
                    if (DotSelected != null)
                    {
                       
                        DotSelected(object_sr);

                        // Both are set to the same point, so the next drag starts from zero
                        // movement.
                        fingerUp = Input.mousePosition;
                        fingerDown = Input.mousePosition;
                    }
                }
            }
        }

        /// <summary>
        /// Clears the shared selection even during game over; the move and reset steps run only
        /// when something listens to SelectionEnded.
        /// </summary>
        public void OnPointerUp(PointerEventData eventData)
        {
            if (hasSelection)
            {
                hasSelection = false;
                if (SelectionEnded != null)
                {
                    // The else-if chain allows at most one move per release, checked in the order
                    // up, down, right, left, and only for a slider dragged above zero.
                    if (up_side && up.value > 0)
                    {
                        object_sr.up_move();
                        hand_show = true;

                        up_side = false;
                    }
                    else if (down_side && down.value > 0)
                    {
                        object_sr.down_move();
                        hand_show = true;

                        down_side = false;
                    }
                    else if (right_side && right.value > 0)
                    {
                        object_sr.right_move();
                        hand_show = true;

                        right_side = false;
                    }
                    else if (left_side && left.value > 0)
                    {
                        object_sr.left_move();
                        hand_show = true;

                        left_side = false;
                    }

                    // Sliders are zeroed and hidden before SelectionEnded is raised, so listeners
                    // see them already reset.
                    up.value = 0f;
                    down.value = 0f;

                    right.value = 0f;

                    left.value = 0f;

                    up.gameObject.SetActive(false);
                    down.gameObject.SetActive(false);
                    left.gameObject.SetActive(false);
                    right.gameObject.SetActive(false);
                    SelectionEnded();
                }
            }
        }

        #endregion
        /// <summary>
        /// fingerDown is not refreshed here, so this call uses the positions left by the last
        /// OnPointerEnter or OnDrag.
        /// </summary>
        public void OnBeginDrag(PointerEventData eventData)
        {
            if (!game_UI_Manager.is_game_over_on)
            {
                drag_direction(eventData);
            }
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (!game_UI_Manager.is_game_over_on)
            {
                fingerDown = Input.mousePosition;

                // pointer_pos is in world space to match piece_pos, while fingerDown stays in
                // screen pixels.
                pointer_pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                drag_direction(eventData);
            }
           
            
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            if (!game_UI_Manager.is_game_over_on)
            {
                drag_direction(eventData);
            }
            
        }

       

        /// <summary>
        /// Picks the dominant axis from screen movement since fingerUp. For example, fingerUp
        /// (100,100) to fingerDown (105,130) gives dy 30, which is above 20 and above dx 5, so it
        /// counts as an up swipe.
        /// </summary>
        private void drag_direction(PointerEventData eventData)
        {

            if (Mathf.Abs(fingerDown.y - fingerUp.y) > SWIPE_THRESHOLD && Mathf.Abs(fingerDown.y - fingerUp.y) > Mathf.Abs(fingerDown.x - fingerUp.x))
            {
                if (fingerDown.y - fingerUp.y > 0)//up swipe
                {



                    // Opens the up slider only when the piece allows up and the pointer is more
                    // than distance above the piece; the other three sliders are hidden and their
                    // flags cleared.
                    if (object_sr.up && piece_pos.y + distance < pointer_pos.y)
                    {


                        up.gameObject.SetActive(true);
                        down.gameObject.SetActive(false);
                        left.gameObject.SetActive(false);
                        right.gameObject.SetActive(false);
                        up.OnDrag(eventData);
                        up_side = true;
                        left_side = false; right_side = false; down_side = false;
                    }
                    else if (down_side && piece_pos.y - distance > pointer_pos.y)
                    {

                        // A reversed swipe while down is already chosen keeps driving the down
                        // slider instead of switching direction.
                        down.OnDrag(eventData);

                    }






                }
                else if (fingerDown.y - fingerUp.y < 0)//Down swipe
                {
                    // Mirror of the up case: this needs the piece to allow down and the pointer to
                    // be more than distance below the piece.
                    if (object_sr.down && piece_pos.y - distance > pointer_pos.y)
                    {

                        up.gameObject.SetActive(false);
                        down.gameObject.SetActive(true);
                        left.gameObject.SetActive(false);
                        right.gameObject.SetActive(false);
                        down.OnDrag(eventData);
                        up_side = false;
                        left_side = false; right_side = false; down_side = true;
                    }
                    else if (up_side && piece_pos.y + distance < pointer_pos.y)
                    {

                        up.OnDrag(eventData);

                    }




                }
                // The origin moves forward only after an accepted swipe, so small moves under the
                // threshold add up across calls.
                fingerUp = fingerDown;
            }
            else if (Mathf.Abs(fingerDown.x - fingerUp.x) > SWIPE_THRESHOLD && Mathf.Abs(fingerDown.x - fingerUp.x) > Mathf.Abs(fingerDown.y - fingerUp.y))
            {
                // Reached only when horizontal movement wins; right and left follow the same rules
                // as up and down, using x coordinates.
                if (fingerDown.x - fingerUp.x > 0)//right swipe
                {



                    if (object_sr.right && piece_pos.x + distance < pointer_pos.x)
                    {

                        up.gameObject.SetActive(false);
                        down.gameObject.SetActive(false);
                        left.gameObject.SetActive(false);
                        right.gameObject.SetActive(true);
                        right.OnDrag(eventData);
                        up_side = false;
                        left_side = false; right_side = true; down_side = false;
                    }
                    else if (left_side && piece_pos.x - distance > pointer_pos.x)
                    {
                        left.OnDrag(eventData);
                    }


                }
                else if (fingerDown.x - fingerUp.x < 0)//left swipe
                {
                    if (object_sr.left && piece_pos.x - distance > pointer_pos.x)
                    {
                        up.gameObject.SetActive(false);
                        down.gameObject.SetActive(false);
                        left.gameObject.SetActive(true);
                        right.gameObject.SetActive(false);
                        left.OnDrag(eventData);
                        up_side = false;
                        left_side = true; right_side = false; down_side = false;
                    }
                    else if (right_side && piece_pos.x + distance < pointer_pos.x)
                    {
                        right.OnDrag(eventData);
                    }



                }
                fingerUp = fingerDown;
            }
        }
    }
}
