/*
 * Models one node, a battery or a bulb, whose four sides each hold a pair of wire images that the
 * player cycles through zero, one and two visible wires. Each side's move method advances its pair
 * only when the side has wires and none of the side's obstacle images is active, then calls
 * check_for_light_on, line_check and line_pos_set in that order. check_for_light_on re-evaluates
 * the parents, then this node, then recurses into the children, so connection_check reads each
 * parent's is_on after it has been refreshed. connection_check subtracts the active wires from the
 * starting count and lights a bulb only when the remainder is zero and a lit or battery parent
 * feeds it through an active wire. text_image_change turns the remainder into the label and
 * sprite, light_glow swaps in the glow sprite and asks the shared game_UI_Manager for a completion
 * check, and line_check keeps that manager's list_lines in step with the visible wires.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Collections;

namespace link_connect
{
    /// <summary>
    /// Needs an object_Touch_IO component on the same GameObject, because Start subscribes to its
    /// SelectionEnded event. Start, the sizing code and line_check dereference main_img,
    /// counter_text and ui_manager without checks, so all three must be assigned.
    /// </summary>
    public class object_script : MonoBehaviour
    {
        /// <summary>
        /// Picks the sprite in Start and skips both the wire count in connection_check and all of
        /// text_image_change. A battery that is not lit can still power its children through the
        /// child_direction branch of connection_check.
        /// </summary>
        public bool is_battery;
        /// <summary>
        /// The lit state. Start clears it, and connection_check recomputes it. Children read it in
        /// their own connection_check to decide whether this node feeds them, and light_glow reads
        /// it again after its delay.
        /// </summary>
        public bool is_on;
        public bool is_connected;
        public bool left;
        public bool right;
        public bool up;
        public bool down;

        /// <summary>
        /// Set in the inspector to the number of wires the node needs. From the first
        /// connection_check on, it holds the remainder totalCount minus the active wires on all
        /// sides. For example, with a start value of 3 and three wires shown it is 0, and with four
        /// wires shown it is -1.
        /// </summary>
        public int connection_counter;
        /// <summary>
        /// Fixed copy of the starting connection_counter, taken in Start. Every recount subtracts
        /// from this value, so the remainder never drifts across repeated checks.
        /// </summary>
        private int totalCount;

        /// <summary>
        /// Each side list holds the two parallel wire images for that side. The code indexes [0]
        /// and [1] directly whenever Count &gt; 0, so a non-empty list needs at least two entries.
        /// One Image instance can sit in this node's list and in a neighbour's opposite list, and
        /// connection_check treats that as a shared wire.
        /// </summary>
        public List<Image> left_list = new List<Image>();
        public List<Image> right_list = new List<Image>();
        public List<Image> top_list = new List<Image>();
        public List<Image> bottom_list = new List<Image>();

        /// <summary>
        /// The node's picture. Its sprite switches between "battery", "blub", "red" and "glow", and
        /// its size switches between the saved size and the per-level glow sizes.
        /// </summary>
        public Image main_img;
        public Text counter_text;
        /// <summary>
        /// Sizes captured in Start before any glow resizing. text_image_change and rescale_obj copy
        /// them back whenever the node is not showing the glow sprite.
        /// </summary>
        Vector2 last_scale_main_img;
        Vector2 last_scale_text_img;

        [Range(0, 1)] public float line_position = 0.1f;
        /// <summary>
        /// Centre position of each side's wires, read from the [0] image in Start. The _up and
        /// _down variants are offset by space, and line_pos_set uses them to spread two visible
        /// wires apart.
        /// </summary>
        Vector3 left_line_pos;
        Vector3 right_line_pos;
        Vector3 top_line_pos;
        Vector3 bottom_line_pos;
        Vector3 left_line_pos_up;
        Vector3 right_line_pos_up;
        Vector3 top_line_pos_up;
        Vector3 bottom_line_pos_up;
        Vector3 left_line_pos_down;
        Vector3 right_line_pos_down;
        Vector3 top_line_pos_down;
        Vector3 bottom_line_pos_down;

        /// <summary>
        /// Shared manager that supplies package_name and level_num for sizing, holds list_lines,
        /// and runs level_complete_check.
        /// </summary>
        public game_UI_Manager ui_manager;

        /// <summary>
        /// Nodes re-checked after this one in check_for_light_on. The call recurses through their
        /// own childs lists in turn.
        /// </summary>
        public List<object_script> childs = new List<object_script>();

        /// <summary>
        /// Nodes whose connection_check runs before this node's, and whose is_on or battery wiring
        /// decides whether this node can light.
        /// </summary>
        public List<object_script> parents = new List<object_script>();

        /// <summary>
        /// Direction strings read only when this node is a battery parent of another node. Only the
        /// exact values "up", "down", "left" and "right" select a side; any other string is
        /// ignored.
        /// </summary>
        public List<string> child_direction = new List<string>();

        /// <summary>
        /// Distance between each of the two wire positions and the centre. With the default of 11
        /// and a left centre y of 40, the two wires sit at y 51 and y 29, which puts them 22 units
        /// apart.
        /// </summary>
        public float space = 11f;

        /// <summary>
        /// Per-side images that can block that side. A side's move method runs only when this list
        /// is empty or every image in it is inactive.
        /// </summary>
        public List<Image> obstacles_list_left = new List<Image>();
        public List<Image> obstacles_list_right = new List<Image>();
        public List<Image> obstacles_list_top = new List<Image>();
        public List<Image> obstacles_list_bottom = new List<Image>();

        // Start is called before the first frame update
        void Start()
        {
            // Must be captured before any connection_check runs, because every later recount
            // overwrites connection_counter with a derived value.
            totalCount = connection_counter;

            // Read before any glow resizing can happen, so the values are the sizes authored for
            // this node.
            last_scale_main_img = main_img.rectTransform.sizeDelta;
            last_scale_text_img = counter_text.rectTransform.sizeDelta;
            // Both branches start the node unlit. Only connection_check can later set is_on, and
            // only on a non-battery node with parents.
            if (is_battery == true)
            {
                counter_text.gameObject.SetActive(false);
                main_img.sprite = Resources.Load<Sprite>("battery");
                is_on = false;
            }
            else
            {
                counter_text.gameObject.SetActive(true);
                main_img.sprite = Resources.Load<Sprite>("blub");
                is_on = false;
            }

            // Gives the initial label and sprite from the inspector count. Because is_on is false
            // here, a start count of 0 shows the plain "blub" sprite rather than starting a glow.
            text_image_change(connection_counter);

            // Each present side records its centre, hides both wires and precomputes the two
            // spread positions. Every side therefore starts at the first step of the zero, one,
            // two cycle.
            if (left_list.Count > 0)
            {
                // Only [0] defines the centre. The starting position of [1] is not used, because
                // line_pos_set moves [1] either to this centre or to the down offset before it is
                // ever seen alone or paired.
                left_line_pos = left_list[0].transform.localPosition;

                // Hiding both wires makes the first left_move show one wire. It also makes the
                // count in connection_check start from zero.
                left_list[0].gameObject.SetActive(false);
                left_list[1].gameObject.SetActive(false);

                // Left and right wires run horizontally, so their pair is spread along y. With a
                // centre of (100, 40) and space 11, up is (100, 51) and down is (100, 29). z is
                // forced to 0.
                left_line_pos_up = new Vector3(left_line_pos.x, left_line_pos.y + space, 0);
                left_line_pos_down = new Vector3(left_line_pos.x, left_line_pos.y - space, 0);
            }
            if (right_list.Count > 0)
            {
                right_line_pos = right_list[0].transform.localPosition;

                right_list[0].gameObject.SetActive(false);
                right_list[1].gameObject.SetActive(false);

                // Same vertical spread as the left side, using this side's own centre.
                right_line_pos_up = new Vector3(right_line_pos.x, right_line_pos.y + space, 0);
                right_line_pos_down = new Vector3(right_line_pos.x, right_line_pos.y - space, 0);
            }
            if (top_list.Count > 0)
            {
                top_line_pos = top_list[0].transform.localPosition;

                top_list[0].gameObject.SetActive(false);
                top_list[1].gameObject.SetActive(false);

                // Top and bottom wires run vertically, so their pair is spread along x instead.
                // With a centre x of 60, up is at x 71 and down at x 49.
                top_line_pos_up = new Vector3(top_line_pos.x + space, top_line_pos.y, 0);
                top_line_pos_down = new Vector3(top_line_pos.x - space, top_line_pos.y, 0);
            }
            if (bottom_list.Count > 0)
            {
                // The wires are hidden before the centre is read here. localPosition does not
                // depend on the active state, so the order does not change the result.
                bottom_list[0].gameObject.SetActive(false);
                bottom_list[1].gameObject.SetActive(false);

                bottom_line_pos = bottom_list[0].transform.localPosition;

                bottom_line_pos_up = new Vector3(bottom_line_pos.x + space, bottom_line_pos.y, 0);
                bottom_line_pos_down = new Vector3(bottom_line_pos.x - space, bottom_line_pos.y, 0);
            }
            // Registers rescale_obj to run whenever the touch component reports that a selection
            // ended. If the component is missing, GetComponent returns null and this line throws.
            gameObject.GetComponent<object_Touch_IO>().SelectionEnded += rescale_obj;
        }

        /// <summary>
        /// Restores the node's size after a selection ends. A glowing node gets the per-level glow
        /// size again, and any other node gets back the sizes saved in Start.
        /// </summary>
        void rescale_obj()
        {
            // Logs on every call.
            Debug.Log("call..........");
            // "glow" matches the sprite that light_glow loads, so this branch is taken only while
            // the node shows that sprite.
            if (main_img.sprite.name == "glow")
            {
                // The tutorial package takes priority over level_num and always uses the sprite's
                // native size.
                if (ui_manager.package_name == "tutorial")
                {
                    main_img.SetNativeSize();
                }
                else if (ui_manager.level_num == 1 || ui_manager.level_num == 2)
                {
                    main_img.SetNativeSize();
                }
                else if (ui_manager.level_num == 3)
                {
                    // From level 3 to level 12 the size drops by 5 per level, which is 265 minus 5
                    // times the level, so level 7 gives 230. Any other level number leaves the
                    // size unchanged.
                    main_img.rectTransform.sizeDelta = new Vector2(250, 250);
                }
                else if (ui_manager.level_num == 4)
                {
                    main_img.rectTransform.sizeDelta = new Vector2(245, 245);
                }
                else if (ui_manager.level_num == 5)
                {
                    main_img.rectTransform.sizeDelta = new Vector2(240, 240);
                }
                else if (ui_manager.level_num == 6)
                {
                    main_img.rectTransform.sizeDelta = new Vector2(235, 235);
                }
                else if (ui_manager.level_num == 7)
                {
                    main_img.rectTransform.sizeDelta = new Vector2(230, 230);
                }
                else if (ui_manager.level_num == 8)
                {
                    main_img.rectTransform.sizeDelta = new Vector2(225, 225);
                }
                else if (ui_manager.level_num == 9)
                {
                    main_img.rectTransform.sizeDelta = new Vector2(220, 220);
                }
                else if (ui_manager.level_num == 10)
                {
                    main_img.rectTransform.sizeDelta = new Vector2(215, 215);
                }
                else if (ui_manager.level_num == 11)
                {
                    main_img.rectTransform.sizeDelta = new Vector2(210, 210);
                }
                else if (ui_manager.level_num == 12)
                {
                    main_img.rectTransform.sizeDelta = new Vector2(205, 205);
                }
            }
            else
            {
                // Also restores the counter label's size, because text_image_change shows that
                // label again on any non-glow state.
                main_img.rectTransform.sizeDelta = last_scale_main_img;
                counter_text.rectTransform.sizeDelta = last_scale_text_img;
            }
        }

        /// <summary>
        /// Advances the left wire pair by one step and then refreshes lighting, the shared line
        /// list and wire positions. Nothing happens when the side has no wires or an active
        /// obstacle blocks it.
        /// </summary>
        public void left_move()
        {

            // With no obstacles listed, the side can always be toggled.
            if (obstacles_list_left.Count == 0)
            {
                if (left_list.Count > 0)
                {
                    // The left side uses fill origin 1 while the right and top sides use 0. What
                    // the value means depends on the fill method set on each image.
                    left_list[0].fillOrigin = 1;
                    left_list[1].fillOrigin = 1;

                    // The cycle goes from none to [0] only, from [0] only to both, and from both
                    // back to none. If only [1] is showing, [0] is added, which also leads to
                    // both. Each call therefore changes the count that connection_check sees by
                    // +1, +1 or -2.
                    if (left_list[0].gameObject.activeSelf == true && left_list[1].gameObject.activeSelf == true)
                    {
                        left_list[0].gameObject.SetActive(false);
                        left_list[1].gameObject.SetActive(false);
                    }
                    else if (left_list[0].gameObject.activeSelf == true && left_list[1].gameObject.activeSelf == false)
                    {
                        left_list[1].gameObject.SetActive(true);
                    }
                    else if (left_list[0].gameObject.activeSelf == false && left_list[1].gameObject.activeSelf == false)
                    {
                        left_list[0].gameObject.SetActive(true);
                    }
                    else if (left_list[0].gameObject.activeSelf == false && left_list[1].gameObject.activeSelf == true)
                    {
                        left_list[0].gameObject.SetActive(true);
                    }
                    // This order matters. Lighting is rechecked on the new wire state, line_check
                    // then syncs list_lines, and line_pos_set places the wires that are now
                    // visible.
                    check_for_light_on();
                    line_check();
                    line_pos_set();
                }
            }
            else if (obstacles_list_left.Count > 0)
            {
                // The flag starts true and is cleared by the first active obstacle image. True
                // means the side is clear.
                bool obstacle = true;
                for (int i = 0; i <= obstacles_list_left.Count - 1; i++)
                {
                    if (obstacles_list_left[i].gameObject.activeSelf == true)
                    {
                        obstacle = false;
                        break;
                    }
                }
                // When blocked, the method returns without touching the wires or rechecking
                // anything.
                if (obstacle == true)
                {
                    if (left_list.Count > 0)
                    {
                        // Same step as the unblocked branch above, reached only once every
                        // obstacle image for this side is inactive.
                        left_list[0].fillOrigin = 1;
                        left_list[1].fillOrigin = 1;

                        if (left_list[0].gameObject.activeSelf == true && left_list[1].gameObject.activeSelf == true)
                        {
                            left_list[0].gameObject.SetActive(false);
                            left_list[1].gameObject.SetActive(false);
                        }
                        else if (left_list[0].gameObject.activeSelf == true && left_list[1].gameObject.activeSelf == false)
                        {
                            left_list[1].gameObject.SetActive(true);
                        }
                        else if (left_list[0].gameObject.activeSelf == false && left_list[1].gameObject.activeSelf == false)
                        {
                            left_list[0].gameObject.SetActive(true);
                        }
                        else if (left_list[0].gameObject.activeSelf == false && left_list[1].gameObject.activeSelf == true)
                        {
                            left_list[0].gameObject.SetActive(true);
                        }
                        check_for_light_on();
                        line_check();
                        line_pos_set();
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of left_move for the right pair, with fill origin 0 and the right obstacle list.
        /// </summary>
        public void right_move()
        {

            if (obstacles_list_right.Count == 0)
            {
                if (right_list.Count > 0)
                {
                    // Fill origin 0 on this side, the opposite of the left side's value.
                    right_list[0].fillOrigin = 0;
                    right_list[1].fillOrigin = 0;

                    // Same cycle as the left side: from none to [0] only, from [0] only to both,
                    // and from both back to none.
                    if (right_list[0].gameObject.activeSelf == true && right_list[1].gameObject.activeSelf == true)
                    {
                        right_list[0].gameObject.SetActive(false);
                        right_list[1].gameObject.SetActive(false);
                    }
                    else if (right_list[0].gameObject.activeSelf == true && right_list[1].gameObject.activeSelf == false)
                    {
                        right_list[1].gameObject.SetActive(true);
                    }
                    else if (right_list[0].gameObject.activeSelf == false && right_list[1].gameObject.activeSelf == false)
                    {
                        right_list[0].gameObject.SetActive(true);
                    }
                    else if (right_list[0].gameObject.activeSelf == false && right_list[1].gameObject.activeSelf == true)
                    {
                        right_list[0].gameObject.SetActive(true);
                    }
                    check_for_light_on();
                    line_check();
                    line_pos_set();
                }
            }
            else if (obstacles_list_right.Count > 0)
            {
                // Any active right obstacle image blocks the step.
                bool obstacle = true;
                for (int i = 0; i <= obstacles_list_right.Count - 1; i++)
                {
                    if (obstacles_list_right[i].gameObject.activeSelf == true)
                    {
                        obstacle = false;
                        break;
                    }
                }
                if (obstacle == true)
                {
                    if (right_list.Count > 0)
                    {
                        right_list[0].fillOrigin = 0;
                        right_list[1].fillOrigin = 0;

                        if (right_list[0].gameObject.activeSelf == true && right_list[1].gameObject.activeSelf == true)
                        {
                            right_list[0].gameObject.SetActive(false);
                            right_list[1].gameObject.SetActive(false);
                        }
                        else if (right_list[0].gameObject.activeSelf == true && right_list[1].gameObject.activeSelf == false)
                        {
                            right_list[1].gameObject.SetActive(true);
                        }
                        else if (right_list[0].gameObject.activeSelf == false && right_list[1].gameObject.activeSelf == false)
                        {
                            right_list[0].gameObject.SetActive(true);
                        }
                        else if (right_list[0].gameObject.activeSelf == false && right_list[1].gameObject.activeSelf == true)
                        {
                            right_list[0].gameObject.SetActive(true);
                        }
                        check_for_light_on();
                        line_check();
                        line_pos_set();
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of left_move for the top pair, with fill origin 0 and the top obstacle list.
        /// </summary>
        public void up_move()
        {
            if (obstacles_list_top.Count == 0)
            {
                if (top_list.Count > 0)
                {

                    // Fill origin 0, the same as the right side.
                    top_list[0].fillOrigin = 0;
                    top_list[1].fillOrigin = 0;

                    if (top_list[0].gameObject.activeSelf == true && top_list[1].gameObject.activeSelf == true)
                    {
                        top_list[0].gameObject.SetActive(false);
                        top_list[1].gameObject.SetActive(false);
                    }
                    else if (top_list[0].gameObject.activeSelf == true && top_list[1].gameObject.activeSelf == false)
                    {
                        top_list[1].gameObject.SetActive(true);
                    }
                    else if (top_list[0].gameObject.activeSelf == false && top_list[1].gameObject.activeSelf == false)
                    {
                        top_list[0].gameObject.SetActive(true);
                    }
                    else if (top_list[0].gameObject.activeSelf == false && top_list[1].gameObject.activeSelf == true)
                    {
                        top_list[0].gameObject.SetActive(true);
                    }
                    check_for_light_on();
                    line_check();
                    line_pos_set();

                }
            }

            else if (obstacles_list_top.Count > 0)
            {
                // Any active top obstacle image blocks the step.
                bool obstacle = true;
                for (int i = 0; i <= obstacles_list_top.Count - 1; i++)
                {
                    if (obstacles_list_top[i].gameObject.activeSelf == true)
                    {
                        obstacle = false;
                        break;
                    }
                }
                if (obstacle == true)
                {
                    if (top_list.Count > 0)
                    {

                        top_list[0].fillOrigin = 0;
                        top_list[1].fillOrigin = 0;

                        if (top_list[0].gameObject.activeSelf == true && top_list[1].gameObject.activeSelf == true)
                        {
                            top_list[0].gameObject.SetActive(false);
                            top_list[1].gameObject.SetActive(false);
                        }
                        else if (top_list[0].gameObject.activeSelf == true && top_list[1].gameObject.activeSelf == false)
                        {
                            top_list[1].gameObject.SetActive(true);
                        }
                        else if (top_list[0].gameObject.activeSelf == false && top_list[1].gameObject.activeSelf == false)
                        {
                            top_list[0].gameObject.SetActive(true);
                        }
                        else if (top_list[0].gameObject.activeSelf == false && top_list[1].gameObject.activeSelf == true)
                        {
                            top_list[0].gameObject.SetActive(true);
                        }
                        check_for_light_on();
                        line_check();
                        line_pos_set();

                    }
                }
            }
        }

        /// <summary>
        /// Mirror of left_move for the bottom pair, with fill origin 1 and the bottom obstacle
        /// list.
        /// </summary>
        public void down_move()
        {
            if (obstacles_list_bottom.Count == 0)
            {
                if (bottom_list.Count > 0)
                {

                    // Fill origin 1, the same as the left side.
                    bottom_list[0].fillOrigin = 1;
                    bottom_list[1].fillOrigin = 1;

                    if (bottom_list[0].gameObject.activeSelf == true && bottom_list[1].gameObject.activeSelf == true)
                    {
                        bottom_list[0].gameObject.SetActive(false);
                        bottom_list[1].gameObject.SetActive(false);
                    }
                    else if (bottom_list[0].gameObject.activeSelf == true && bottom_list[1].gameObject.activeSelf == false)
                    {
                        bottom_list[1].gameObject.SetActive(true);
                    }
                    else if (bottom_list[0].gameObject.activeSelf == false && bottom_list[1].gameObject.activeSelf == false)
                    {
                        bottom_list[0].gameObject.SetActive(true);
                    }
                    else if (bottom_list[0].gameObject.activeSelf == false && bottom_list[1].gameObject.activeSelf == true)
                    {
                        bottom_list[0].gameObject.SetActive(true);
                    }
                    check_for_light_on();
                    line_check();
                    line_pos_set();

                }

            }

            else if (obstacles_list_bottom.Count > 0)
            {
                // Any active bottom obstacle image blocks the step.
                bool obstacle = true;
                for (int i = 0; i <= obstacles_list_bottom.Count - 1; i++)
                {
                    if (obstacles_list_bottom[i].gameObject.activeSelf == true)
                    {
                        obstacle = false;
                        break;
                    }
                }
                if (obstacle == true)
                {
                    if (bottom_list.Count > 0)
                    {

                        bottom_list[0].fillOrigin = 1;
                        bottom_list[1].fillOrigin = 1;

                        if (bottom_list[0].gameObject.activeSelf == true && bottom_list[1].gameObject.activeSelf == true)
                        {
                            bottom_list[0].gameObject.SetActive(false);
                            bottom_list[1].gameObject.SetActive(false);
                        }
                        else if (bottom_list[0].gameObject.activeSelf == true && bottom_list[1].gameObject.activeSelf == false)
                        {
                            bottom_list[1].gameObject.SetActive(true);
                        }
                        else if (bottom_list[0].gameObject.activeSelf == false && bottom_list[1].gameObject.activeSelf == false)
                        {
                            bottom_list[0].gameObject.SetActive(true);
                        }
                        else if (bottom_list[0].gameObject.activeSelf == false && bottom_list[1].gameObject.activeSelf == true)
                        {
                            bottom_list[0].gameObject.SetActive(true);
                        }
                        check_for_light_on();
                        line_check();
                        line_pos_set();

                    }
                }
            }
        }

        /// <summary>
        /// Re-evaluates this node's part of the network after a wire change. A wire shared with a
        /// parent changes that parent's count too, so parents are recounted first. Children are
        /// recursed into afterwards so they read this node's updated is_on.
        /// </summary>
        public void check_for_light_on()
        {
            // Each parent's count includes any wire it shares with this node. Its is_on must be
            // current before this node's own connection_check tests it.
            for (int i = 0; i <= parents.Count - 1; i++)
            {
                parents[i].connection_check();
            }
            // A battery has no count to recompute, so only non-battery nodes check themselves
            // here.
            if (is_battery == false)
            {
                connection_check();
            }
            if (childs.Count > 0)
            {
                for (int i = 0; i <= childs.Count - 1; i++)
                {
                    // Recursing rather than calling connection_check directly lets each child
                    // re-check its own parents and children too, so the lit state spreads outward
                    // from this node.
                    childs[i].check_for_light_on();
                }
            }
        }

        /// <summary>
        /// Maps a remainder in the range -8 to 8 to the label text and sprite. Positive values show
        /// the "blub" sprite, negative values show the "red" sprite, and zero either starts the
        /// glow or shows the "blub" sprite. Values outside that range and battery nodes leave the
        /// display unchanged.
        /// </summary>
        void text_image_change(int connection_num)
        {
            if (is_battery == false)
            {
                // Zero means the node has exactly as many active wires as it needs.
                if (connection_num == 0)
                {
                    counter_text.text = "0";
                    // The label is set to "0" first. If the node is lit, the glow coroutine hides
                    // it after its delay.
                    if (is_on == true)
                    {
                        StartCoroutine(light_glow());
                    }
                    else
                    {
                        // A satisfied but unlit node goes back to its saved size and the plain
                        // "blub" sprite, with the label visible.
                        main_img.rectTransform.sizeDelta = last_scale_main_img;
                        counter_text.rectTransform.sizeDelta = last_scale_text_img;

                        main_img.sprite = Resources.Load<Sprite>("blub");
                        counter_text.gameObject.SetActive(true);
                    }
                }
                else if (connection_num == 1)
                {
                    // From 1 to 8 the branches differ only in the text. Each one restores the
                    // saved size and the "blub" sprite, which also undoes any earlier glow.
                    main_img.rectTransform.sizeDelta = last_scale_main_img;
                    counter_text.rectTransform.sizeDelta = last_scale_text_img;

                    main_img.sprite = Resources.Load<Sprite>("blub");
                    counter_text.gameObject.SetActive(true);
                    counter_text.text = "1";

                }
                else if (connection_num == 2)
                {
                    main_img.rectTransform.sizeDelta = last_scale_main_img;
                    counter_text.rectTransform.sizeDelta = last_scale_text_img;

                    main_img.sprite = Resources.Load<Sprite>("blub");
                    counter_text.gameObject.SetActive(true);
                    counter_text.text = "2";
                }
                else if (connection_num == 3)
                {
                    main_img.rectTransform.sizeDelta = last_scale_main_img;
                    counter_text.rectTransform.sizeDelta = last_scale_text_img;

                    main_img.sprite = Resources.Load<Sprite>("blub");
                    counter_text.gameObject.SetActive(true);
                    counter_text.text = "3";
                }
                else if (connection_num == 4)
                {
                    main_img.rectTransform.sizeDelta = last_scale_main_img;
                    counter_text.rectTransform.sizeDelta = last_scale_text_img;

                    main_img.sprite = Resources.Load<Sprite>("blub");
                    counter_text.gameObject.SetActive(true);
                    counter_text.text = "4";
                }
                else if (connection_num == 5)
                {
                    main_img.rectTransform.sizeDelta = last_scale_main_img;
                    counter_text.rectTransform.sizeDelta = last_scale_text_img;

                    main_img.sprite = Resources.Load<Sprite>("blub");
                    counter_text.gameObject.SetActive(true);
                    counter_text.text = "5";
                }
                else if (connection_num == 6)
                {
                    main_img.rectTransform.sizeDelta = last_scale_main_img;
                    counter_text.rectTransform.sizeDelta = last_scale_text_img;

                    main_img.sprite = Resources.Load<Sprite>("blub");
                    counter_text.gameObject.SetActive(true);
                    counter_text.text = "6";
                }
                else if (connection_num == 7)
                {
                    main_img.rectTransform.sizeDelta = last_scale_main_img;
                    counter_text.rectTransform.sizeDelta = last_scale_text_img;

                    main_img.sprite = Resources.Load<Sprite>("blub");
                    counter_text.gameObject.SetActive(true);
                    counter_text.text = "7";
                }
                else if (connection_num == 8)
                {
                    main_img.rectTransform.sizeDelta = last_scale_main_img;
                    counter_text.rectTransform.sizeDelta = last_scale_text_img;

                    main_img.sprite = Resources.Load<Sprite>("blub");
                    counter_text.gameObject.SetActive(true);
                    counter_text.text = "8";
                }

                else if (connection_num == -8)
                {
                    // Negative remainders mean more wires than totalCount. With totalCount 2 and
                    // three active wires the remainder is -1, which shows the "red" sprite and the
                    // label "-1".
                    main_img.rectTransform.sizeDelta = last_scale_main_img;
                    counter_text.rectTransform.sizeDelta = last_scale_text_img;

                    main_img.sprite = Resources.Load<Sprite>("red");
                    counter_text.gameObject.SetActive(true);
                    counter_text.text = "-8";
                }
                else if (connection_num == -7)
                {
                    main_img.rectTransform.sizeDelta = last_scale_main_img;
                    counter_text.rectTransform.sizeDelta = last_scale_text_img;

                    main_img.sprite = Resources.Load<Sprite>("red");
                    counter_text.gameObject.SetActive(true);
                    counter_text.text = "-7";
                }
                else if (connection_num == -6)
                {
                    main_img.rectTransform.sizeDelta = last_scale_main_img;
                    counter_text.rectTransform.sizeDelta = last_scale_text_img;

                    main_img.sprite = Resources.Load<Sprite>("red");
                    counter_text.gameObject.SetActive(true);
                    counter_text.text = "-6";
                }
                else if (connection_num == -5)
                {
                    main_img.rectTransform.sizeDelta = last_scale_main_img;
                    counter_text.rectTransform.sizeDelta = last_scale_text_img;

                    main_img.sprite = Resources.Load<Sprite>("red");
                    counter_text.gameObject.SetActive(true);
                    counter_text.text = "-5";
                }
                else if (connection_num == -4)
                {
                    main_img.rectTransform.sizeDelta = last_scale_main_img;
                    counter_text.rectTransform.sizeDelta = last_scale_text_img;

                    main_img.sprite = Resources.Load<Sprite>("red");
                    counter_text.gameObject.SetActive(true);
                    counter_text.text = "-4";
                }
                else if (connection_num == -3)
                {
                    main_img.rectTransform.sizeDelta = last_scale_main_img;
                    counter_text.rectTransform.sizeDelta = last_scale_text_img;

                    main_img.sprite = Resources.Load<Sprite>("red");
                    counter_text.gameObject.SetActive(true);
                    counter_text.text = "-3";
                }
                else if (connection_num == -2)
                {
                    main_img.rectTransform.sizeDelta = last_scale_main_img;
                    counter_text.rectTransform.sizeDelta = last_scale_text_img;

                    main_img.sprite = Resources.Load<Sprite>("red");
                    counter_text.gameObject.SetActive(true);
                    counter_text.text = "-2";
                }
                else if (connection_num == -1)
                {
                    main_img.rectTransform.sizeDelta = last_scale_main_img;
                    counter_text.rectTransform.sizeDelta = last_scale_text_img;

                    main_img.sprite = Resources.Load<Sprite>("red");
                    counter_text.gameObject.SetActive(true);
                    counter_text.text = "-1";
                }
            }
        }

        /// <summary>
        /// Recounts the wires, derives the remainder and decides is_on, then refreshes the display.
        /// The lit search runs only when the remainder is zero and the node has parents.
        /// </summary>
        void connection_check()
        {
            // Counts every visible wire image on every side, both members of a pair included. With
            // four sides of two wires each the count can reach 8.
            int count = 0;

            if (is_battery == false)
            {
                if (left_list.Count > 0)
                {
                    for (int i = 0; i <= left_list.Count - 1; i++)
                    {
                        if (left_list[i].gameObject.activeSelf == true)
                        {
                            count++;
                        }
                    }
                }

                if (right_list.Count > 0)
                {
                    for (int i = 0; i <= right_list.Count - 1; i++)
                    {
                        if (right_list[i].gameObject.activeSelf == true)
                        {
                            count++;
                        }
                    }
                }

                if (top_list.Count > 0)
                {
                    for (int i = 0; i <= top_list.Count - 1; i++)
                    {
                        if (top_list[i].gameObject.activeSelf == true)
                        {
                            count++;
                        }
                    }
                }

                if (bottom_list.Count > 0)
                {
                    for (int i = 0; i <= bottom_list.Count - 1; i++)
                    {
                        if (bottom_list[i].gameObject.activeSelf == true)
                        {
                            count++;
                        }
                    }
                }
                // For example, a totalCount of 4 with two left wires and one top wire showing
                // gives 4 - 3 = 1 still needed. A battery skips the count, and its
                // connection_counter keeps whatever value it already had.
                connection_counter = totalCount - count;
            }

            // A battery reaches this test too, with its unchanged counter.
            if (connection_counter == 0)
            {
                // With no parents, a zero remainder changes neither is_on nor the display.
                if (parents.Count > 0)
                {
                    // Cleared before the search, so the node ends up lit only if some parent is
                    // found to feed it.
                    is_on = false;

                    for (int j = 0; j <= parents.Count - 1; j++)
                    {
                        // A lit parent feeds this node only through a wire image that is active
                        // and appears in both nodes' lists on opposite sides.
                        if (parents[j].is_on == true)
                        {
                            // A match here means the parent's left wire is this node's right wire,
                            // so this node sits to the left of the parent.
                            for (int i = 0; i < parents[j].left_list.Count; i++)
                            {
                                if (parents[j].left_list[i].gameObject.activeSelf == true)
                                {
                                    for (int k = 0; k < right_list.Count; k++)
                                    {
                                        if (parents[j].left_list[i] == right_list[k])
                                        {
                                            is_on = true;
                                        }
                                    }
                                }
                            }

                            // A wire on the parent's right that is also this node's left wire
                            // places this node to the right of the parent.
                            for (int i = 0; i < parents[j].right_list.Count; i++)
                            {
                                if (parents[j].right_list[i].gameObject.activeSelf == true)
                                {
                                    for (int k = 0; k < left_list.Count; k++)
                                    {
                                        if (parents[j].right_list[i] == left_list[k])
                                        {
                                            is_on = true;
                                        }
                                    }
                                }
                            }

                            // A shared wire on the parent's top and this node's bottom places this
                            // node above the parent.
                            for (int i = 0; i < parents[j].top_list.Count; i++)
                            {
                                if (parents[j].top_list[i].gameObject.activeSelf == true)
                                {
                                    for (int k = 0; k < bottom_list.Count; k++)
                                    {
                                        if (parents[j].top_list[i] == bottom_list[k])
                                        {
                                            is_on = true;
                                        }
                                    }
                                }
                            }

                            // A shared wire on the parent's bottom and this node's top places this
                            // node below the parent.
                            for (int i = 0; i < parents[j].bottom_list.Count; i++)
                            {
                                if (parents[j].bottom_list[i].gameObject.activeSelf == true)
                                {
                                    for (int k = 0; k < top_list.Count; k++)
                                    {
                                        if (parents[j].bottom_list[i] == top_list[k])
                                        {
                                            is_on = true;
                                        }
                                    }
                                }
                            }
                            // The loop stops at the first lit parent that feeds this bulb. One that
                            // shares no active wire with it leaves later parents, a battery
                            // included, to be checked.
                            if (is_on == true)
                            {
                                break;
                            }
                        }
                        else if (parents[j].is_battery == true)
                        {
                            // An unlit battery parent is tested differently. It must list this
                            // node among its childs, and then the battery's own wires on the
                            // listed directions decide whether this node is powered.
                            for (int i = 0; i <= parents[j].childs.Count - 1; i++)
                            {
                                // Compares GameObjects, so only the entry for this node counts.
                                // The direction loop below runs once for each such entry.
                                if (parents[j].childs[i].gameObject == gameObject)
                                {
                                    // Every entry of the battery's child_direction is tested, not
                                    // one paired with this child's index. An active wire on any
                                    // listed side of the battery turns this node on.
                                    for (int k = 0; k <= parents[j].child_direction.Count - 1; k++)
                                    {
                                        if (parents[j].child_direction[k] == "up")
                                        {
                                            // Reads [0] and [1] of the battery's side list, so any
                                            // side named in child_direction needs two wire images
                                            // on the battery. Either one showing is enough.
                                            if (parents[j].top_list[0].gameObject.activeSelf == true || parents[j].top_list[1].gameObject.activeSelf == true)
                                            {
                                                is_on = true;
                                            }
                                        }
                                        if (parents[j].child_direction[k] == "down")
                                        {
                                            if (parents[j].bottom_list[0].gameObject.activeSelf == true || parents[j].bottom_list[1].gameObject.activeSelf == true)
                                            {
                                                is_on = true;
                                            }
                                        }
                                        if (parents[j].child_direction[k] == "left")
                                        {
                                            if (parents[j].left_list[0].gameObject.activeSelf == true || parents[j].left_list[1].gameObject.activeSelf == true)
                                            {
                                                is_on = true;
                                            }
                                        }
                                        if (parents[j].child_direction[k] == "right")
                                        {
                                            if (parents[j].right_list[0].gameObject.activeSelf == true || parents[j].right_list[1].gameObject.activeSelf == true)
                                            {
                                                is_on = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Runs after the whole search, so a lit result at a zero remainder reaches
                    // text_image_change with is_on true and starts light_glow.
                    text_image_change(connection_counter);
                }
            }
            else
            {
                // Any nonzero remainder puts the node out, whatever its parents are doing. The
                // label then shows how many wires are missing or extra.
                is_on = false;
                text_image_change(connection_counter);
            }
        }

        /// <summary>
        /// Syncs the manager's shared list_lines with this node's wires. Each wire whose Image is a
        /// raycast target is added while visible and removed while hidden. Wires that are not
        /// raycast targets are never added or removed.
        /// </summary>
        public void line_check()
        {
            if (left_list.Count > 0)
            {
                if (left_list[0].gameObject.activeSelf == true)
                {
                    // Reads raycastTarget from the Image component on the wire's GameObject.
                    if (left_list[0].gameObject.GetComponent<Image>().raycastTarget == true)
                    {
                        // A wire shared with a neighbour is processed by both nodes, so the
                        // Contains test keeps it from being listed twice.
                        if (!ui_manager.list_lines.Contains(left_list[0].gameObject))
                        {
                            ui_manager.list_lines.Add(left_list[0].gameObject);
                        }
                    }
                }
                else if (left_list[0].gameObject.activeSelf == false)
                {
                    if (left_list[0].gameObject.GetComponent<Image>().raycastTarget == true)
                    {
                        // Removal runs only if the wire is listed, so hiding a wire that was never
                        // added does nothing.
                        if (ui_manager.list_lines.Contains(left_list[0].gameObject))
                        {
                            ui_manager.list_lines.Remove(left_list[0].gameObject);
                        }
                    }
                }

                // The second wire of the pair is handled independently, so one pair can contribute
                // zero, one or two entries.
                if (left_list[1].gameObject.activeSelf == true)
                {
                    if (left_list[1].gameObject.GetComponent<Image>().raycastTarget == true)
                    {
                        if (!ui_manager.list_lines.Contains(left_list[1].gameObject))
                        {
                            ui_manager.list_lines.Add(left_list[1].gameObject);
                        }
                    }
                }
                else if (left_list[1].gameObject.activeSelf == false)
                {
                    if (left_list[1].gameObject.GetComponent<Image>().raycastTarget == true)
                    {
                        if (ui_manager.list_lines.Contains(left_list[1].gameObject))
                        {
                            ui_manager.list_lines.Remove(left_list[1].gameObject);
                        }
                    }
                }
            }

            // Same add and remove rules for the right pair.
            if (right_list.Count > 0)
            {
                if (right_list[0].gameObject.activeSelf == true)
                {
                    if (right_list[0].gameObject.GetComponent<Image>().raycastTarget == true)
                    {
                        if (!ui_manager.list_lines.Contains(right_list[0].gameObject))
                        {
                            ui_manager.list_lines.Add(right_list[0].gameObject);
                        }
                    }
                }
                else if (right_list[0].gameObject.activeSelf == false)
                {
                    if (right_list[0].gameObject.GetComponent<Image>().raycastTarget == true)
                    {
                        if (ui_manager.list_lines.Contains(right_list[0].gameObject))
                        {
                            ui_manager.list_lines.Remove(right_list[0].gameObject);
                        }
                    }
                }

                if (right_list[1].gameObject.activeSelf == true)
                {
                    if (right_list[1].gameObject.GetComponent<Image>().raycastTarget == true)
                    {
                        if (!ui_manager.list_lines.Contains(right_list[1].gameObject))
                        {
                            ui_manager.list_lines.Add(right_list[1].gameObject);
                        }
                    }
                }
                else if (right_list[1].gameObject.activeSelf == false)
                {
                    if (right_list[1].gameObject.GetComponent<Image>().raycastTarget == true)
                    {
                        if (ui_manager.list_lines.Contains(right_list[1].gameObject))
                        {
                            ui_manager.list_lines.Remove(right_list[1].gameObject);
                        }
                    }
                }
            }

            // Same add and remove rules for the top pair.
            if (top_list.Count > 0)
            {
                if (top_list[0].gameObject.activeSelf == true)
                {
                    if (top_list[0].gameObject.GetComponent<Image>().raycastTarget == true)
                    {
                        if (!ui_manager.list_lines.Contains(top_list[0].gameObject))
                        {
                            ui_manager.list_lines.Add(top_list[0].gameObject);
                        }
                    }
                }
                else if (top_list[0].gameObject.activeSelf == false)
                {
                    if (top_list[0].gameObject.GetComponent<Image>().raycastTarget == true)
                    {
                        if (ui_manager.list_lines.Contains(top_list[0].gameObject))
                        {
                            ui_manager.list_lines.Remove(top_list[0].gameObject);
                        }
                    }
                }

                if (top_list[1].gameObject.activeSelf == true)
                {
                    if (top_list[1].gameObject.GetComponent<Image>().raycastTarget == true)
                    {
                        if (!ui_manager.list_lines.Contains(top_list[1].gameObject))
                        {
                            ui_manager.list_lines.Add(top_list[1].gameObject);
                        }
                    }
                }
                else if (top_list[1].gameObject.activeSelf == false)
                {
                    if (top_list[1].gameObject.GetComponent<Image>().raycastTarget == true)
                    {
                        if (ui_manager.list_lines.Contains(top_list[1].gameObject))
                        {
                            ui_manager.list_lines.Remove(top_list[1].gameObject);
                        }
                    }
                }
            }

            // Same add and remove rules for the bottom pair.
            if (bottom_list.Count > 0)
            {
                if (bottom_list[0].gameObject.activeSelf == true)
                {
                    if (bottom_list[0].gameObject.GetComponent<Image>().raycastTarget == true)
                    {
                        if (!ui_manager.list_lines.Contains(bottom_list[0].gameObject))
                        {
                            ui_manager.list_lines.Add(bottom_list[0].gameObject);
                        }
                    }
                }
                else if (bottom_list[0].gameObject.activeSelf == false)
                {
                    if (bottom_list[0].gameObject.GetComponent<Image>().raycastTarget == true)
                    {
                        if (ui_manager.list_lines.Contains(bottom_list[0].gameObject))
                        {
                            ui_manager.list_lines.Remove(bottom_list[0].gameObject);
                        }
                    }
                }

                if (bottom_list[1].gameObject.activeSelf == true)
                {
                    if (bottom_list[1].gameObject.GetComponent<Image>().raycastTarget == true)
                    {
                        if (!ui_manager.list_lines.Contains(bottom_list[1].gameObject))
                        {
                            ui_manager.list_lines.Add(bottom_list[1].gameObject);
                        }
                    }
                }
                else if (bottom_list[1].gameObject.activeSelf == false)
                {
                    if (bottom_list[1].gameObject.GetComponent<Image>().raycastTarget == true)
                    {
                        if (ui_manager.list_lines.Contains(bottom_list[1].gameObject))
                        {
                            ui_manager.list_lines.Remove(bottom_list[1].gameObject);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Places each side's visible wires. A lone wire goes to the centre, and a pair is split to
        /// the up and down offsets computed in Start. A side with no visible wires is not moved.
        /// </summary>
        public void line_pos_set()
        {
            // Logs the left centre position on every call.
            Debug.Log(gameObject.name + ".....LEFT SIDE..." + left_line_pos + "...");
            if (left_list.Count > 0)
            {
                // Only [0] showing puts it back at the centre. This undoes the up offset left over
                // from an earlier two-wire state.
                if ((left_list[0].gameObject.activeSelf == true) && (left_list[1].gameObject.activeSelf != true))
                {
                    left_list[0].transform.localPosition = left_line_pos;
                }
                else if ((left_list[0].gameObject.activeSelf == true) && (left_list[1].gameObject.activeSelf == true))
                {
                    // Two wires showing are spread apart. With a centre y of 40 and space 11, [0]
                    // moves to y 51 and [1] to y 29.
                    left_list[0].transform.localPosition = left_line_pos_up;
                    left_list[1].transform.localPosition = left_line_pos_down;
                }
                else if ((left_list[0].gameObject.activeSelf != true) && (left_list[1].gameObject.activeSelf == true))
                {
                    // Only [1] showing centres it instead. The move cycle does not reach this
                    // state on its own, but it is handled.
                    left_list[1].transform.localPosition = left_line_pos;
                }
            }

            if (right_list.Count > 0)
            {
                if ((right_list[0].gameObject.activeSelf == true) && (right_list[1].gameObject.activeSelf != true))
                {
                    right_list[0].transform.localPosition = right_line_pos;
                }
                else if ((right_list[0].gameObject.activeSelf == true) && (right_list[1].gameObject.activeSelf == true))
                {
                    right_list[0].transform.localPosition = right_line_pos_up;
                    right_list[1].transform.localPosition = right_line_pos_down;
                }
                else if ((right_list[0].gameObject.activeSelf != true) && (right_list[1].gameObject.activeSelf == true))
                {
                    right_list[1].transform.localPosition = right_line_pos;
                }
            }

            if (top_list.Count > 0)
            {
                // Top wires use the x-spread positions computed in Start, so the same three cases
                // move them sideways.
                if ((top_list[0].gameObject.activeSelf == true) && (top_list[1].gameObject.activeSelf != true))
                {
                    top_list[0].transform.localPosition = top_line_pos;
                }
                else if ((top_list[0].gameObject.activeSelf == true) && (top_list[1].gameObject.activeSelf == true))
                {
                    top_list[0].transform.localPosition = top_line_pos_up;
                    top_list[1].transform.localPosition = top_line_pos_down;
                }
                else if ((top_list[0].gameObject.activeSelf != true) && (top_list[1].gameObject.activeSelf == true))
                {
                    top_list[1].transform.localPosition = top_line_pos;
                }
            }

            if (bottom_list.Count > 0)
            {
                if ((bottom_list[0].gameObject.activeSelf == true) && (bottom_list[1].gameObject.activeSelf != true))
                {
                    bottom_list[0].transform.localPosition = bottom_line_pos;
                }
                else if ((bottom_list[0].gameObject.activeSelf == true) && (bottom_list[1].gameObject.activeSelf == true))
                {
                    bottom_list[0].transform.localPosition = bottom_line_pos_up;
                    bottom_list[1].transform.localPosition = bottom_line_pos_down;
                }
                else if ((bottom_list[0].gameObject.activeSelf != true) && (bottom_list[1].gameObject.activeSelf == true))
                {
                    bottom_list[1].transform.localPosition = bottom_line_pos;
                }
            }
        }

        /// <summary>
        /// Swaps in the glow sprite after a short delay, hides the counter, sizes the image per
        /// level using the same table as rescale_obj, and then asks the UI manager to check whether
        /// the level is complete. A bulb put out again during the delay keeps its plain look.
        /// </summary>
        IEnumerator light_glow()
        {
            // The delay gives the remainder label a moment before the glow replaces it.
            yield return new WaitForSeconds(.25f);
            // is_on is read again because another move during the delay may have run
            // connection_check and put the node out.
            if (is_on == false)
            {
                yield break;
            }

            // Loading "glow" sets the sprite name that rescale_obj tests, so later selection ends
            // keep the glow size.
            main_img.sprite = Resources.Load<Sprite>("glow");
            counter_text.gameObject.SetActive(false);

            if (ui_manager.package_name == "tutorial")
            {
                main_img.SetNativeSize();
            }
            else if (ui_manager.level_num == 1 || ui_manager.level_num == 2)
            {
                main_img.SetNativeSize();
            }
            else if (ui_manager.level_num == 3)
            {
                // The size drops by 5 per level, 265 minus 5 times the level, the same table
                // rescale_obj uses.
                main_img.rectTransform.sizeDelta = new Vector2(250, 250);
            }
            else if (ui_manager.level_num == 4)
            {
                main_img.rectTransform.sizeDelta = new Vector2(245, 245);
            }
            else if (ui_manager.level_num == 5)
            {
                main_img.rectTransform.sizeDelta = new Vector2(240, 240);
            }
            else if (ui_manager.level_num == 6)
            {
                main_img.rectTransform.sizeDelta = new Vector2(235, 235);
            }
            else if (ui_manager.level_num == 7)
            {
                main_img.rectTransform.sizeDelta = new Vector2(230, 230);
            }
            else if (ui_manager.level_num == 8)
            {
                main_img.rectTransform.sizeDelta = new Vector2(225, 225);
            }
            else if (ui_manager.level_num == 9)
            {
                main_img.rectTransform.sizeDelta = new Vector2(220, 220);
            }
            else if (ui_manager.level_num == 10)
            {
                main_img.rectTransform.sizeDelta = new Vector2(215, 215);
            }
            else if (ui_manager.level_num == 11)
            {
                main_img.rectTransform.sizeDelta = new Vector2(210, 210);
            }
            else if (ui_manager.level_num == 12)
            {
                main_img.rectTransform.sizeDelta = new Vector2(205, 205);
            }
            // The completion check runs on every glow, including repeated glows of the same bulb;
            // level_complete_check returns at once after the first completion.
            ui_manager.level_complete_check();
        }
    }
}
