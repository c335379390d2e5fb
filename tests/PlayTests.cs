/*
 * Plays the game through the Game harness in the way a player would. Each fact starts a player at
 * some point: on the splash, new on home, returning with stages cleared, or on a stage. It then
 * types host commands such as click, swipe, tap, back, wait and online, and checks the lines that
 * show prints or the text a command writes. Progress is seeded and read through PlayerPrefs keys
 * such as coin, new_player, packagelevelN and total_levels, so a fact can begin mid-game without
 * replaying earlier stages. Side effects are observed as printed lines starting with ad:, scene:,
 * sound:, android: and open url:.
 */
using System.Linq;
using System.Net;
using EasyMobile;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each thing a player does, played through the host as a player types it.</summary>
public class PlayTests
{
    /// <summary>
    /// Coins read straight from the stored "coin" preference, so each assertion sees the balance
    /// after the last command.
    /// </summary>
    static int Coins => PlayerPrefs.GetInt("coin");

    [Fact]
    public void Splash_fills_the_logo_then_opens_home()
    {
        Game game = new Game(false);
        Assert.Contains("scene: splash_scene", game.Show());
        // The logo takes more than 5 seconds and at most 8: "wait 5" must not reach home, and the
        // next "wait 3" (8 in total) must.
        Assert.DoesNotContain("scene: home_scene", game.Do("wait 5"));
        Assert.Contains("scene: home_scene", game.Do("wait 3"));

        SceneManager.LoadScene("splash_scene");
        // Loading the splash again must lead home once more.
        Assert.Contains("scene: home_scene", game.Do("wait 9"));
        // The object kept across scene loads must not be doubled by that second splash: exactly
        // one audio_manager exists among all objects.
        Assert.Single(Engine.objects, o => o.name == "audio_manager");
    }

    [Fact]
    public void Home_opens_with_the_top_banner_the_menu_no_progress_and_sound_on()
    {
        Game game = new Game(false);
        // The banner line comes out during the wait that opens home, so a fresh Game(false) is
        // used to capture it.
        Assert.Contains("ad: banner Top", game.Do("wait 8"));
        Assert.Contains("button play_bttn", game.Show());
        game.Do("click status_bttn");
        // A new player has cleared none of the twelve stages.
        Assert.Contains("text total_levels: 0 / 12", game.Show());
        game.Do("click status_panel_close", "click settings_bttn");
        string[] shown = game.Show();
        Assert.Contains("button button_sound_on", shown);
        Assert.DoesNotContain("button button_sound_off", shown);
    }

    [Fact]
    public void Home_panels_open_and_close_and_back_closes_them_before_it_offers_to_exit()
    {
        Game game = new Game();
        PlayerPrefs.SetInt("coin", 30);
        game.Do("click mission_bttn");
        Assert.Contains("text coin_text_mission_panel: Coin : 30", game.Show());
        // Each back closes only the panel just opened, so mission, status and settings can be
        // opened in turn without a close button.
        game.Do("back", "click status_bttn", "back", "click settings_bttn");
        Assert.Contains("button rate_us", game.Show());
        game.Do("back");
        string[] shown = game.Show();
        Assert.Contains("button play_bttn", shown);
        Assert.DoesNotContain("button rate_us", shown);
        Assert.DoesNotContain("text total_levels: 0 / 12", shown);
        Assert.DoesNotContain("text coin_text_mission_panel: Coin : 30", shown);

        // With no panel open, back offers to exit instead of closing anything, and the exit panel
        // hides the menu.
        game.Do("back");
        shown = game.Show();
        Assert.Contains("button exit_panel_yes", shown);
        Assert.DoesNotContain("button play_bttn", shown);
        game.Do("click exit_panel_no");
        Assert.Contains("button play_bttn", game.Show());
        // The first back opens the exit panel and the second closes it, leaving home as it was.
        game.Do("back", "back");
        Assert.Contains("button play_bttn", game.Show());
        game.Do("back", "click exit_panel_yes");
        // Yes on the exit panel ends the run: Program.Command returns false and the harness
        // records it in Running.
        Assert.False(game.Running);
    }

    [Fact]
    public void Play_takes_a_new_player_through_the_tutorial_and_then_to_the_level_menu()
    {
        Game game = new Game();
        // A new player's first Play shows an interstitial and goes to the tutorial.
        string output = game.Do("click play_bttn");
        Assert.Contains("ad: interstitial", output);
        Assert.Contains("scene: tutorial_scene", output);
        // Finishing the tutorial's three pages lands on the first stage.
        Assert.Contains("scene: level_1", game.Do(Game.Tutorial));
        game.Do("click pause_button", "click home_btn");
        // Once the tutorial is done, Play opens the level menu and shows no interstitial.
        output = game.Do("click play_bttn");
        Assert.Contains("scene: level_selection_scene", output);
        Assert.DoesNotContain("ad: interstitial", output);
    }

    [Fact]
    public void Tutorial_teaches_wires_then_an_overload_and_a_wire_tapped_off()
    {
        Game game = new Game();
        game.Do("click play_bttn");
        string[] shown = game.Show();
        Assert.Contains("image tutorial_page1_hand", shown);
        // The first tutorial page hides the back and hint buttons.
        Assert.DoesNotContain("button back_btn", shown);
        Assert.DoesNotContain("button hint_button", shown);
        game.Do("swipe battery right");
        shown = game.Show();
        // A tutorial page ends with Continue alone: no retry or home button, and the hand pointer
        // is gone.
        Assert.Contains("button game_complete_continue_button", shown);
        Assert.DoesNotContain("button game_complete_retry_button", shown);
        Assert.DoesNotContain("button game_complete_home_button", shown);
        Assert.DoesNotContain("image tutorial_page1_hand", shown);

        game.Do("click game_complete_continue_button", "swipe battery right", "swipe battery right", "click game_complete_continue_button");
        game.Do("swipe battery up", "swipe blub1 down");
        // After these two swipes on the third page, the battery-to-bulb-1 wire image is not shown.
        Assert.DoesNotContain("image battery-blub1_1", game.Show());
        game.Do("swipe battery right", "swipe battery right");
        shown = game.Show();
        // Two wires into bulb 2 is one too many: its counter reads -1, it turns red and the page
        // explains the tap.
        Assert.Contains("image blub2.main_img: red", shown);
        Assert.Contains("text blub2.counter_text: -1", shown);
        Assert.Contains("text text_2: Too many wires: tap a wire to take it off", shown);

        // Wire images are named from-to_index, so battery-blub2_1 is the first wire from the
        // battery to bulb 2.
        game.Do("tap battery-blub2_1");
        shown = game.Show();
        Assert.DoesNotContain("image battery-blub2_1", shown);
        Assert.Contains("image blub2.main_img: glow", shown);
        Assert.Contains("text text_3: Now swipe up from the battery", shown);
        // Taking the extra wire off lights bulb 2 but does not end the page; the swipe up is still
        // needed before Continue appears.
        Assert.DoesNotContain("button game_complete_continue_button", shown);
        Assert.Contains("scene: level_1", game.Do("swipe battery up", "click game_complete_continue_button"));
    }

    [Fact]
    public void Tutorial_back_returns_home()
    {
        Game game = new Game();
        Assert.Contains("scene: home_scene", game.Do("click settings_bttn", "click H_T_P_btn", "click back_btn"));
        // Leaving the tutorial from settings leaves new_player at 3, the value Game.Returning
        // seeds for a player past the tutorial.
        Assert.Equal(3, PlayerPrefs.GetInt("new_player"));
    }

    [Fact]
    public void Level_menu_opens_a_stage_only_after_the_one_before_is_cleared()
    {
        // Returning(1) marks only packagelevel1 as cleared, so stage 2 is open and stage 3 is
        // locked.
        Game game = Game.Returning(1);
        game.Do("click play_bttn");
        string[] shown = game.Show();
        Assert.Contains("button level2", shown);
        Assert.Contains("button level3 (off)", shown);
        // Clicking a locked stage loads nothing, so no scene line is printed.
        Assert.DoesNotContain("scene:", game.Do("click level3"));
        Assert.Contains("scene: home_scene", game.Do("click back_btn"));
    }

    [Fact]
    public void Swipes_light_both_bulbs_and_clear_the_stage()
    {
        Game game = Game.Stage();
        game.Do("swipe battery right");
        // One wire from the battery leaves bulb 1's counter at 2.
        Assert.Contains("text blub1.counter_text: 2", game.Show());
        game.Do("swipe battery right", "swipe blub1 up");
        string[] shown = game.Show();
        Assert.Contains("image blub1.main_img: glow", shown);
        Assert.Contains("image blub2.main_img: glow", shown);
        Assert.Contains("button game_complete_continue_button", shown);
        // Clearing stage 1 records packagelevel1 = 1, the same key the harness seeds for cleared
        // stages.
        Assert.Equal(1, PlayerPrefs.GetInt("packagelevel1"));
    }

    [Fact]
    public void A_first_clear_shows_progress_and_trophy_and_pays_once()
    {
        Game game = Game.Stage();
        game.Do(Game.Clear);
        string[] shown = game.Show();
        // 1 stage of 12 gives 1 / 12 * 100 = 8.333…, shown as 8.33%.
        Assert.Contains("text game_complete_text: 8.33% process to get", shown);
        Assert.Contains("image trophy", shown);
        // The first clear pays 5 coins and raises total_levels to 1.
        Assert.Equal(5, Coins);
        Assert.Equal(1, PlayerPrefs.GetInt("total_levels"));

        game.Do("click game_complete_retry_button");
        // Clearing the same stage again shows the plain message with no trophy, and the coins stay
        // at 5.
        game.Do(Game.Clear);
        shown = game.Show();
        Assert.Contains("text game_complete_text: Level completed...", shown);
        Assert.DoesNotContain("image trophy", shown);
        Assert.Equal(5, Coins);
    }

    [Fact]
    public void A_cleared_stage_leads_on_and_opens_the_next_in_the_menu()
    {
        Game game = Game.Stage();
        game.Do(Game.Clear);
        // Continue on a cleared stage loads the next one, level_2.
        Assert.Contains("scene: level_2", game.Do("click game_complete_continue_button"));
        game.Do(Game.Clear);
        Assert.Contains("scene: home_scene", game.Do("click game_complete_home_button"));
        game.Do("click status_bttn");
        // Two stages cleared in one run give 2 / 12, and the menu opens stage 3 while stage 4
        // stays locked.
        Assert.Contains("text total_levels: 2 / 12", game.Show());
        game.Do("click status_panel_close", "click play_bttn");
        string[] shown = game.Show();
        Assert.Contains("button level3", shown);
        Assert.Contains("button level4 (off)", shown);
    }

    [Fact]
    public void Undo_takes_back_the_last_wire()
    {
        Game game = Game.Stage();
        // Undo is off until a wire is placed.
        Assert.Contains("button undo_button (off)", game.Show());
        // Two wires are placed, battery to bulb 1 and then bulb 1 to bulb 2; one undo removes only
        // the second.
        game.Do("swipe battery right", "swipe blub1 up", "click undo_button");
        string[] shown = game.Show();
        Assert.Contains("image battery-blub1_1", shown);
        Assert.DoesNotContain("image blub1-blub2_1", shown);
        Assert.Contains("text blub1.counter_text: 2", shown);
        // Undo restores the counters as they were before the removed wire: bulb 1 back to 2 and
        // bulb 2 back to 1.
        Assert.Contains("text blub2.counter_text: 1", shown);
        game.Do("click undo_button");
        shown = game.Show();
        Assert.DoesNotContain("image battery-blub1_1", shown);
        // Undoing the last remaining wire leaves the board empty and turns undo off again.
        Assert.Contains("button undo_button (off)", shown);
    }

    [Fact]
    public void A_hint_costs_25_coins_and_without_them_offers_a_video_online_or_a_notice_offline()
    {
        Game game = Game.Stage();
        PlayerPrefs.SetInt("coin", 49);
        // With 49 coins the hint costs 25, leaving 24, and the wire it points to is placed by
        // tapping it.
        game.Do("click hint_button", "tap battery-blub1_1");
        string[] shown = game.Show();
        Assert.Equal(24, Coins);
        Assert.Contains("image battery-blub1_1", shown);
        Assert.Contains("text blub1.counter_text: 2", shown);
        // A wire placed through the hint does not turn undo on.
        Assert.Contains("button undo_button (off)", shown);

        game.Do("click hint_button");
        // With 24 coins, fewer than a hint costs, and offline, the hint only opens a notice.
        Assert.Contains("button notify_cancle", game.Show());
        game.Do("click notify_cancle", "online on", "click hint_button");
        shown = game.Show();
        // Online, the same hint offers a video instead; no second wire is placed and no coins are
        // taken.
        Assert.Contains("button video_show_yes", shown);
        Assert.DoesNotContain("image battery-blub1_2", shown);
        Assert.Equal(24, Coins);
    }

    [Fact]
    public void A_watched_video_pays_25_coins_online_and_no_closes_the_offer()
    {
        Game game = Game.Stage();
        game.Do("click pause_button");
        // The video button is off while offline.
        Assert.Contains("button video_bttn (off)", game.Show());
        game.Do("online on", "click video_bttn");
        Assert.Contains("button special_chance_yes", game.Show());
        // Watching the offered video online shows a rewarded ad, pays 25 coins from 0 and closes
        // the offer.
        Assert.Contains("ad: rewarded video", game.Do("click special_chance_yes"));
        Assert.Equal(25, Coins);
        Assert.DoesNotContain("button special_chance_yes", game.Show());

        game.Do("click pause_button", "click video_bttn", "click special_chance_no");
        // No closes the offer without paying.
        Assert.DoesNotContain("button special_chance_no", game.Show());
        Assert.Equal(25, Coins);

        // With skip_next set, the next video is not watched: yes pays nothing and the coins stay
        // at 25.
        AdManager.skip_next = true;
        game.Do("click pause_button", "click video_bttn", "click special_chance_yes", "click special_chance_no", "click back_btn", "click level1");
        Assert.Equal(25, Coins);
        game.Do("click pause_button", "click video_bttn", "click special_chance_yes");
        // A video watched later in the same run pays again: 25 + 25 = 50.
        Assert.Equal(50, Coins);
    }

    [Fact]
    public void Pause_menu_resumes_or_leads_to_help_home_or_the_level_menu()
    {
        Game game = Game.Stage();
        game.Do("click pause_button");
        Assert.Contains("button resume_btn", game.Show());
        // Resuming from the pause menu shows an interstitial and closes the menu.
        Assert.Contains("ad: interstitial", game.Do("click resume_btn"));
        Assert.DoesNotContain("button resume_btn", game.Show());
        Assert.Contains("scene: level_selection_scene", game.Do("click pause_button", "click level_select"));
        // Each later branch starts from a new stage through Game.Stage.
        game = Game.Stage();
        Assert.Contains("scene: home_scene", game.Do("click pause_button", "click home_btn"));
        game.Do("click play_bttn", "click level1");
        // Going home and back to stage 1 through the menu shows a coin count of 0.
        Assert.Contains("text coin_text: 0", game.Show());
        // Help from the pause menu opens the tutorial.
        Assert.Contains("scene: tutorial_scene", Game.Stage().Do("click pause_button", "click help_btn"));
    }

    [Fact]
    public void Reset_asks_first_and_yes_reloads_the_stage()
    {
        Game game = Game.Stage();
        // No on the reset question keeps the placed wire.
        game.Do("swipe battery right", "click reset_button", "click reset_notify_no_btn");
        Assert.Contains("image battery-blub1_1", game.Show());
        // Yes reloads level_1, so the wire is gone.
        Assert.Contains("scene: level_1", game.Do("click reset_button", "click reset_notify_yes_btn"));
        Assert.DoesNotContain("image battery-blub1_1", game.Show());
    }

    [Fact]
    public void Back_from_a_stage_opens_the_level_menu()
    {
        Assert.Contains("scene: level_selection_scene", Game.Stage().Do("click back_btn"));
    }

    [Fact]
    public void Sound_off_silences_the_game_and_the_icons_follow_the_setting()
    {
        Game game = new Game();
        game.Do("click settings_bttn", "click button_sound_on");
        string[] shown = game.Show();
        Assert.Contains("button button_sound_off", shown);
        Assert.DoesNotContain("button button_sound_on", shown);
        // With sound off, no sound line is printed for menu clicks, the tutorial's Play or a
        // swipe.
        Assert.DoesNotContain("sound:", game.Do("click setting_panel_close", "click play_bttn", "swipe battery right"));

        game = Game.Stage();
        // The music setting is written after the stage has loaded, and the pause panel still shows
        // sound off when it opens.
        PlayerPrefs.SetFloat("music_manager", 0);
        game.Do("click pause_button");
        Assert.Contains("button button_sound_off", game.Show());
        game.Do("click button_sound_off");
        Assert.Contains("button button_sound_on", game.Show());
        // Once sound is turned back on, the next button click plays its sound.
        Assert.Contains("sound: button", game.Do("click resume_btn"));
    }

    [Fact]
    public void Reset_progress_forgets_stages_and_coins()
    {
        Game game = Game.Stage();
        game.Do(Game.Clear);
        // Reset progress in settings clears the stage count back to 0 / 12.
        game.Do("click game_complete_home_button", "click settings_bttn", "click reset_progress", "click setting_panel_close", "click status_bttn");
        Assert.Contains("text total_levels: 0 / 12", game.Show());
        // The coin key is removed entirely, not just set to 0.
        Assert.False(PlayerPrefs.HasKey("coin"));
    }

    [Fact]
    public void How_to_play_from_settings_ends_on_home()
    {
        Game game = new Game();
        game.Do("click settings_bttn", "click H_T_P_btn");
        Assert.Contains("scene: home_scene", game.Do(Game.Tutorial));
        // A tutorial opened from settings marks the tutorial completed, keeps new_player at 3 and
        // ends on home, not on a stage.
        Assert.Equal("completed", PlayerPrefs.GetString("tutorial"));
        Assert.Equal(3, PlayerPrefs.GetInt("new_player"));
    }

    [Fact]
    public void Share_sends_the_store_link_through_android()
    {
        string output = new Game().Do("click settings_bttn", "click share_app");
        // Sharing is printed as android: calls: the send action, the message text with the store
        // link, and the chooser started from the current activity.
        Assert.Contains("android: android.content.Intent.setAction(ACTION_SEND)", output);
        Assert.Contains("android: android.content.Intent.putExtra(EXTRA_TEXT, To try this amazing game please follow link \n"
            + "https://play.google.com/store/apps/details?id=com.example.link_connect)", output);
        Assert.Contains("android: com.unity3d.player.UnityPlayer.currentActivity.startActivity(createChooser)", output);
    }

    [Fact]
    public void Rate_us_opens_the_store_page()
    {
        // Rate us opens the same store page that sharing links to.
        Assert.Contains("open url: https://play.google.com/store/apps/details?id=com.example.link_connect",
            new Game().Do("click settings_bttn", "click rate_us"));
    }

    [Fact]
    public void Daily_and_double_rewards_run_a_seven_day_cycle()
    {
        // Online, but the time request fails: it is sent to a closed port on this machine.
        new Game().Do("online on");
        // DefaultWebProxy is static, so this proxy stays set in the process after the test ends.
        WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
        // Collect invokes the button's listeners directly, without the click checks, seven times
        // in a row and returns the coins each call added.
        int[] Collect(string button) => Enumerable.Range(0, 7).Select(day =>
        {
            int before = Coins;
            Game.Object(button).GetComponent<Button>().onClick.Invoke();
            return Coins - before;
        }).ToArray();
        // Daily rewards rise by 5 from 25 to 50 over six days, and the seventh day pays 100.
        Assert.Equal(new[] { 25, 30, 35, 40, 45, 50, 100 }, Collect("daily_reward_btn"));
        // The double reward pays twice each daily amount: 50 to 100, then 200 on day seven.
        Assert.Equal(new[] { 50, 60, 70, 80, 90, 100, 200 }, Collect("double_reward_btn"));
        // After two full seven-day runs the shared counter is back at 0.
        Assert.Equal(0, PlayerPrefs.GetInt("Reward_counter"));
    }

    [Fact]
    public void A_stage_opens_from_the_status_panel()
    {
        // A fresh player opens level_2 from the status panel's stage_2 even though no stage is
        // cleared.
        Assert.Contains("scene: level_2", new Game().Do("click status_bttn", "click stage_2"));
    }

    [Fact]
    public void The_level_menu_moves_the_banner_to_the_bottom()
    {
        // Entering the level menu hides the top banner, destroys it and creates a new one at the
        // bottom, in that order.
        Assert.Contains("ad: banner hidden\nad: banner destroyed\nad: banner Bottom", Game.Returning().Do("click play_bttn"));
    }
}
