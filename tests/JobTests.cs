using UnityEngine;
using Xunit;

/// <summary>One test a job (PLAN section 6), played through the host as a player types it.</summary>
public class JobTests
{
    [Fact]
    public void Splash_fills_the_logo_then_opens_home()
    {
        Game game = new Game(false);
        Assert.Contains("scene: splash_scene", game.Show());
        Assert.DoesNotContain("scene: home_scene", game.Do("wait 5"));
        Assert.Contains("scene: home_scene", game.Do("wait 3"));
    }

    [Fact]
    public void Swipes_light_both_bulbs_and_clear_the_stage()
    {
        Game game = Game.Stage();
        game.Do("swipe battery right");
        Assert.Contains("text blub1.counter_text: 2", game.Show());
        game.Do("swipe battery right", "swipe blub1 up");
        string[] shown = game.Show();
        Assert.Contains("image blub1.main_img: glow", shown);
        Assert.Contains("image blub2.main_img: glow", shown);
        Assert.Contains("button game_complete_continue_button", shown);
        Assert.Equal(1, PlayerPrefs.GetInt("packagelevel1"));
    }

    [Fact]
    public void How_to_play_from_settings_ends_on_home()
    {
        Game game = new Game();
        game.Do("click settings_bttn", "click H_T_P_btn");
        Assert.Contains("scene: home_scene", game.Do(Game.Tutorial));
        Assert.Equal("completed", PlayerPrefs.GetString("tutorial"));
        Assert.Equal(3, PlayerPrefs.GetInt("new_player"));
    }

    [Fact]
    public void A_stage_opens_from_the_status_panel()
    {
        Game game = new Game();
        Assert.Contains("scene: level_2", game.Do("click status_bttn", "click stage_2"));
    }

    [Fact]
    public void A_first_clear_shows_progress_and_trophy_and_pays_once()
    {
        Game game = Game.Stage();
        game.Do("swipe battery right", "swipe battery right", "swipe blub1 up");
        string[] shown = game.Show();
        Assert.Contains("text game_complete_text: 8.33% process to get", shown);
        Assert.Contains("image trophy", shown);
        Assert.Equal(5, PlayerPrefs.GetInt("coin"));
        Assert.Equal(1, PlayerPrefs.GetInt("total_levels"));

        game.Do("click game_complete_retry_button", "swipe battery right", "swipe battery right", "swipe blub1 up");
        shown = game.Show();
        Assert.Contains("text game_complete_text: Level completed...", shown);
        Assert.DoesNotContain("image trophy", shown);
        Assert.Equal(5, PlayerPrefs.GetInt("coin"));
    }
}
