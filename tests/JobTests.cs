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
}
