// The host's scenes, built in code as the engine would load them: each object is named after the
// field that holds it (a button with no field after its handler) and every field the scripts use is set.
using System.Collections.Generic;
using System.Linq;
using link_connect;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static partial class Program
{
    /// <summary>
    /// Builds the audio manager with its source and three named clips, and the logo with its two
    /// particle objects.
    /// </summary>
    static void Splash()
    {
        audio_manager audio = Obj("audio_manager", null).AddComponent<audio_manager>();
        audio.A_source = audio.gameObject.AddComponent<AudioSource>();
        audio.a_c_button = new AudioClip { name = "button" };
        audio.a_c_blub_click = new AudioClip { name = "blub_click" };
        audio.a_c_level_complete = new AudioClip { name = "level_complete" };
        GameObject logo = Obj("logo", Obj("logo_parent", null));
        // The logo's fill starts at 0.
        logo.AddComponent<Image>().fillAmount = 0;
        logo_animation_effect effect = logo.AddComponent<logo_animation_effect>();
        effect.satrting_particals = Obj("satrting_particals", null);
        effect.ending_particals = Obj("ending_particals", null);
    }

    static void Home()
    {
        home_UI_Manager home = Obj("home_UI_Manager", null).AddComponent<home_UI_Manager>();
        GameObject canvas = home.gameObject;
        home.title_logo = Obj("title_logo", canvas);
        home.home_panel = Panel("home_panel", canvas);
        // Each home button sits in the panel's content child, which Content returns as child 0.
        home.play_bttn = Btn("play_bttn", Content(home.home_panel), home.play_btn).gameObject;
        home.mission_bttn = Btn("mission_bttn", Content(home.home_panel), home.mission_btn).gameObject;
        home.status_bttn = Btn("status_bttn", Content(home.home_panel), home.status_btn).gameObject;
        home.settings_bttn = Btn("settings_bttn", Content(home.home_panel), home.setting_btn).gameObject;
        // The reward button has no handler: Btn adds no listener for a null click.
        home.reward_btn = Btn("reward_btn", Content(home.home_panel), null).gameObject;
        home.mission_panel = Panel("mission_panel", canvas, ("mission_btn_close", home.mission_btn_close));
        home.coin_text_mission_panel = Label("coin_text_mission_panel", Content(home.mission_panel));
        home.status_panel = Panel("status_panel", canvas, ("status_panel_close", home.status_panel_close));
        home.total_levels = Label("total_levels", Content(home.status_panel));
        for (int i = 1; i <= 12; i++)
        {
            int n = i;
            // Each stage button passes its own copy n (1 to 12) to level_btn.
            Btn("stage_" + n, Content(home.status_panel), () => home.level_btn(n));
        }
        home.setting_panel = Panel("setting_panel", canvas, ("setting_panel_close", home.setting_panel_close),
            ("reset_progress", home.reset_progress), ("H_T_P_btn", home.H_T_P_btn), ("share_app", home.share_app), ("rate_us", home.rate_us));
        home.button_sound_on = Btn("button_sound_on", Content(home.setting_panel), home.music_enabled).gameObject;
        home.button_sound_off = Btn("button_sound_off", Content(home.setting_panel), home.music_disabled).gameObject;
        home.exit_panel = Panel("exit_panel", canvas, ("exit_panel_yes", home.exit_panel_yes), ("exit_panel_no", home.exit_panel_no));
        home.Reward_panel = Panel("Reward_panel", canvas, ("daily_reward_btn", home.daily_reward_btn), ("double_reward_btn", home.double_reward_btn));
        // Seven day buttons, each with an Image, a "Day N" label and an empty coins label; for i =
        // 0 the label reads "Day 1".
        home.reward_buttons = new GameObject[7];
        for (int i = 0; i < 7; i++)
        {
            GameObject day = home.reward_buttons[i] = Btn("reward_buttons_" + i, Content(home.Reward_panel), null).gameObject;
            day.AddComponent<Image>();
            Label("day", day, "Day " + (i + 1));
            Label("coins", day);
        }
    }

    static void LevelMenu()
    {
        level_selection_manager menu = Obj("level_selection_manager", null).AddComponent<level_selection_manager>();
        Obj("HomeBanner", null).AddComponent<HomeBanner>();
        menu.back_btn = Btn("back_btn", menu.gameObject, menu.back).gameObject;
        menu.title_text = Obj("title_text", menu.gameObject);
        // Three level buttons go in each row: rows[i / 3] puts levels 1 to 3 in first_row and, for
        // i = 5, level 6 in second_row.
        GameObject[] rows = { Obj("first_row", menu.gameObject), Obj("second_row", menu.gameObject), Obj("third_row", menu.gameObject), Obj("fourth_row", menu.gameObject) };
        (menu.first_row, menu.second_row, menu.third_row, menu.fourth_row) = (rows[0], rows[1], rows[2], rows[3]);
        menu.package1_buttons = new GameObject[12];
        for (int i = 0; i < 12; i++)
        {
            int n = i + 1;
            GameObject level = menu.package1_buttons[i] = Btn("level" + n, rows[i / 3], () => menu.levelselection_selection(n)).gameObject;
            level.AddComponent<Image>();
            // Every level button gets an open and a lock child of its own.
            Obj("open", level);
            Obj("lock", level);
        }
    }

    /// <summary>A stage: battery (0,0) -> blub1 (2,0) needing 3 -> blub2 (2,2) needing 1.</summary>
    static void Level(int n)
    {
        // The camera sits at the world origin, so the board's positions map to screen points
        // around the screen's centre.
        Obj("Main Camera", null).AddComponent<Camera>();
        game_UI_Manager ui = Hud("canvas", "package", n, null, null);
        // Every level from 1 to 12 gets this same board; n only sets the level number the manager
        // holds.
        object_script battery = Piece(ui, "battery", 0, 0, 0), blub1 = Piece(ui, "blub1", 2, 0, 3), blub2 = Piece(ui, "blub2", 2, 2, 1);
        // The chained assignment sets all five flags true: the battery's right side, blub1's left
        // and top, blub2's bottom.
        battery.is_battery = battery.right = blub1.left = blub1.up = blub2.down = true;
        // ui.lines holds the two battery–blub1 wires and only the first blub1–blub2 wire; Join
        // still creates the second one and adds its image to both pieces' lists.
        ui.lines = Join(battery, blub1, "right").Concat(Join(blub1, blub2, "up").Take(1)).ToList();
        ui.Battery = battery.gameObject;
        ui.blub_list = new List<object_script> { blub1, blub2 };
    }

    /// <summary>Three pages: battery -> blub1 needing 1, then 2; then blub2 to the right and blub1 above, each needing 1.</summary>
    static void Tutorial()
    {
        Obj("Main Camera", null).AddComponent<Camera>();
        tutorial_script_manager manager = Obj("tutorial_script_manager", null).AddComponent<tutorial_script_manager>();
        UnityAction[] next = { manager.continue_canvas1, manager.continue_canvas2, manager.continue_canvas3 };
        // Range(1, 3) builds canvas1 to canvas3 with level numbers 1 to 3, each page wired to its
        // own continue handler and to the manager's back.
        game_UI_Manager[] pages = Enumerable.Range(1, 3).Select(n => Hud("canvas" + n, "tutorial", n, manager.back, next[n - 1])).ToArray();
        for (int i = 0; i < 2; i++)
        {
            // Page 1 (i = 0) gets blub1 needing 1 and one wire; page 2 (i = 1) gets blub1 needing
            // 2 and two wires, as Take(i + 1) keeps.
            object_script battery = Piece(pages[i], "battery", 0, 0, 0), blub1 = Piece(pages[i], "blub1", 2, 0, i + 1);
            battery.is_battery = battery.right = blub1.left = true;
            pages[i].lines = Join(battery, blub1, "right").Take(i + 1).ToList();
            pages[i].Battery = battery.gameObject;
            pages[i].blub_list = new List<object_script> { blub1 };
        }
        // Only page 1 gets the hand, one unit below the battery, driven by a tutorial_script on
        // the battery.
        pages[0].Battery.AddComponent<tutorial_script>().tutorial_page1_hand = Obj("tutorial_page1_hand", pages[0].main_panel, 0, -1).AddComponent<Image>().gameObject;

        game_UI_Manager page = pages[2];
        // On page 3, blub2 sits two units right of the battery and blub1 two units above it, each
        // needing 1.
        object_script battery3 = Piece(page, "battery", 0, 0, 0), right = Piece(page, "blub2", 2, 0, 1), above = Piece(page, "blub1", 0, 2, 1);
        battery3.is_battery = battery3.right = battery3.up = right.left = above.down = true;
        // One wire each from the battery to the right and up, so ui.lines holds two of the four
        // created.
        page.lines = Join(battery3, right, "right").Take(1).Concat(Join(battery3, above, "up").Take(1)).ToList();
        page.Battery = battery3.gameObject;
        page.blub_list = new List<object_script> { right, above };
        GameObject hand1 = Obj("tutorial_page1_hand", page.main_panel, 0, -1), hand2 = Obj("tutorial_page2_hand", page.main_panel, -1, 0);
        hand1.AddComponent<Image>();
        hand2.AddComponent<Image>();
        GameObject text_1 = Label("text_1", page.main_panel, "Swipe right from the battery, twice").gameObject;
        GameObject text_2 = Label("text_2", page.main_panel, "Too many wires: tap a wire to take it off").gameObject;
        GameObject text_3 = Label("text_3", page.main_panel, "Now swipe up from the battery").gameObject;
        // All three pieces get a tutorial_script_2 that shares the same two hands and three texts.
        foreach (object_script piece in new[] { battery3, above, right })
        {
            tutorial_script_2 script = piece.gameObject.AddComponent<tutorial_script_2>();
            (script.obj, script.tutorial_page1_hand, script.tutorial_page2_hand) = (piece, hand1, hand2);
            (script.text_1, script.text_2, script.text_3) = (text_1, text_2, text_3);
        }

        (manager.canvas1, manager.canvas2, manager.canvas3) = (pages[0].gameObject, pages[1].gameObject, pages[2].gameObject);
        // Only canvas1 starts active; the engine wakes a script only once its object is active, so
        // pages 2 and 3 stay idle until shown.
        manager.canvas2.SetActive(false);
        manager.canvas3.SetActive(false);
    }

    /// <summary>A stage's manager with its HUD, completion screen and panels; back and next default to the stage's own.</summary>
    static game_UI_Manager Hud(string name, string package, int level, UnityAction back, UnityAction next)
    {
        GameObject canvas = Obj(name, null);
        game_UI_Manager ui = canvas.AddComponent<game_UI_Manager>();
        (ui.package_name, ui.level_num) = (package, level);
        GameObject main = ui.main_panel = Obj("main_panel", canvas);
        GameObject top = ui.top_game_component = Obj("top_game_component", main);
        // Tutorial pages pass the manager's back and continue handlers; stages pass null and fall
        // back to the manager's own.
        ui.back_btn = Btn("back_btn", top, back ?? ui.back_level).gameObject;
        ui.level = Label("level", top);
        ui.coin_text = Label("coin_text", top);
        ui.pause_button = Btn("pause_button", top, ui.pause_btn);
        ui.reset_button = Btn("reset_button", top, ui.reset_btn);
        GameObject bottom = ui.bottom_game_component = Obj("bottom_game_component", main);
        ui.undo_button = Btn("undo_button", bottom, ui.undo_btn);
        ui.hint_button = Btn("hint_button", bottom, ui.hint_btn);
        ui.scalling_panel = Obj("scalling_panel", main);
        ui.filled_logo = Obj("filled_logo", main);
        GameObject middle = ui.middle_game_completed_component = Obj("middle_game_completed_component", main);
        ui.game_complete_text = Label("game_complete_text", middle);
        ui.trophy = Obj("trophy", middle).AddComponent<Image>();
        ui.game_complete_continue_button = Btn("game_complete_continue_button", main, next ?? ui.next_level).gameObject;
        ui.game_complete_home_button = Btn("game_complete_home_button", main, ui.home_btn_game_complete).gameObject;
        ui.game_complete_retry_button = Btn("game_complete_retry_button", main, ui.retry).gameObject;

        // Each panel's buttons go into its content child, in the order given.
        ui.pause_panel = Panel("pause_panel", canvas, ("resume_btn", ui.resume_btn), ("help_btn", ui.help_btn), ("home_btn", ui.home_btn), ("level_select", ui.level_select));
        ui.video_bttn = Btn("video_bttn", Content(ui.pause_panel), ui.video_btn).gameObject;
        ui.button_sound_on = Btn("button_sound_on", Content(ui.pause_panel), ui.music_enabled).gameObject;
        ui.button_sound_off = Btn("button_sound_off", Content(ui.pause_panel), ui.music_disabled).gameObject;
        ui.reset_notify_panel = Panel("reset_notify_panel", canvas, ("reset_notify_yes_btn", ui.reset_notify_yes_btn), ("reset_notify_no_btn", ui.reset_notify_no_btn));
        ui.notify_panel = Panel("notify_panel", canvas, ("notify_cancle", ui.notify_cancle));
        // video_panel and special_chance_panel each get a special_chance_no button, and
        // video_show_yes calls special_chance_yes, so both panels lead to the same two handlers.
        ui.video_panel = Panel("video_panel", canvas, ("special_chance_no", ui.special_chance_no));
        ui.video_show_yes = Btn("video_show_yes", Content(ui.video_panel), ui.special_chance_yes).gameObject;
        ui.special_chance_panel = Panel("special_chance_panel", canvas, ("special_chance_yes", ui.special_chance_yes), ("special_chance_no", ui.special_chance_no));
        ui.hint_use_panel = Panel("hint_use_panel", canvas, ("hint_use_yes_btn", ui.hint_use_yes_btn), ("hint_use_no_btn", ui.hint_use_no_btn));
        ui.h_t_p_panel = Panel("h_t_p_panel", canvas, ("h_t_p_panel_close", ui.h_t_p_panel_close));
        return ui;
    }

    /// <summary>A piece on the board: its image (counter text, done mark) and its four direction sliders.</summary>
    static object_script Piece(game_UI_Manager ui, string name, float x, float y, int needs)
    {
        // A piece lies under scalling_panel at (x, y) in board units.
        GameObject go = Obj(name, ui.scalling_panel, x, y);
        object_script piece = go.AddComponent<object_script>();
        object_Touch_IO touch = go.AddComponent<object_Touch_IO>();
        (piece.ui_manager, piece.connection_counter) = (ui, needs);
        piece.main_img = Obj(name + ".main_img", go).AddComponent<Image>();
        piece.counter_text = Label(name + ".counter_text", piece.main_img.gameObject);
        // The done mark starts inactive.
        Obj(name + ".done", piece.main_img.gameObject).AddComponent<Image>().gameObject.SetActive(false);
        Slider[] sliders = new Slider[4];
        // The index d gives the direction: 0 left, 1 right, 2 up, 3 down, matching how the sliders
        // are handed to touch below.
        for (int d = 0; d < 4; d++)
        {
            GameObject s = Obj(name + ".slider" + d, go);
            sliders[d] = s.AddComponent<CustomSlider>();
            ((RectTransform)s.transform).sizeDelta = new Vector2(100, 20);
            slider_reference reference = s.AddComponent<slider_reference>();
            (reference.direction, reference.touch_io) = (d, touch);
            Obj("Background", s);
            Obj("Fill", Obj("Fill Area", s));
            Obj("Handle", Obj("Handle Slide Area", s));
        }
        (touch.left, touch.right, touch.up, touch.down) = (sliders[0], sliders[1], sliders[2], sliders[3]);
        return piece;
    }

    /// <summary>Two wires between neighbours; from is the left or lower piece and feeds to in the lighting order.</summary>
    static List<GameObject> Join(object_script from, object_script to, string direction)
    {
        // Only "up" is told apart; any other direction is treated as right.
        bool up = direction == "up";
        List<GameObject> wires = new List<GameObject>();
        for (int i = 1; i <= 2; i++)
        {
            // Both wires lie at the midpoint: battery (0, 0) and blub1 (2, 0) put them at (1, 0),
            // named battery-blub1_1 and battery-blub1_2.
            Vector3 a = from.transform.localPosition, b = to.transform.localPosition;
            // Wires share from's parent, so they sit on the same board as the pieces.
            GameObject wire = Obj(from.name + "-" + to.name + "_" + i, from.transform.parent.gameObject, (a.x + b.x) / 2, (a.y + b.y) / 2);
            Image image = wire.AddComponent<Image>();
            line_script line = wire.AddComponent<line_script>();
            (line.parent1, line.parent2) = (from, to);
            (up ? from.top_list : from.right_list).Add(image);
            (up ? to.bottom_list : to.left_list).Add(image);
            wires.Add(wire);
        }
        // The parent and child links are recorded once per Join, not once per wire.
        from.childs.Add(to);
        from.child_direction.Add(direction);
        to.parents.Add(from);
        return wires;
    }

    static GameObject Obj(string name, GameObject parent, float x = 0, float y = 0)
    {
        GameObject go = new GameObject(name);
        // Every object gets an Animator.
        go.AddComponent<Animator>();
        // A null parent leaves the object at the root.
        go.transform.SetParent(parent?.transform);
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    static Button Btn(string name, GameObject parent, UnityAction click)
    {
        Button button = Obj(name, parent).AddComponent<Button>();
        if (click != null)
        {
            button.onClick.AddListener(click);
        }
        return button;
    }

    static Text Label(string name, GameObject parent, string text = "")
    {
        Text label = Obj(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>A panel whose child 0 holds its content and the Animator that panel_on and panel_off play.</summary>
    static GameObject Panel(string name, GameObject parent, params (string name, UnityAction click)[] buttons)
    {
        // The content object is created first, so it is child 0 and Content finds it.
        GameObject panel = Obj(name, parent), content = Obj(name + "_content", panel);
        foreach ((string button, UnityAction click) in buttons)
        {
            Btn(button, content, click);
        }
        return panel;
    }

    static GameObject Content(GameObject panel)
    {
        // Returns child 0, the content child for a panel built by Panel.
        return panel.transform.GetChild(0).gameObject;
    }
}
