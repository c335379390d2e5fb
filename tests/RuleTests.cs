/*
 * Drives a staged level through text commands with Game.Do and checks the lines Game.Show lists,
 * such as "text blub1.counter_text: 2". Each fact starts from Game.Stage, a fresh Game or
 * Game.Returning, and some change scene objects directly (obstacles, parents, coins) before
 * acting.
 */
using System.Linq;
using link_connect;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules that play rests on: the board's wires and lights, and a locked stage.</summary>
public class RuleTests
{
    [Fact]
    public void A_side_cycles_through_none_one_and_two_wires()
    {
        Game game = Game.Stage();
        // Expected counter after each right swipe, in order: 2, then 1, then 3.
        string[] counts = { "2", "1", "3" };
        foreach (string count in counts)
        {
            game.Do("swipe battery right");
            Assert.Contains("text blub1.counter_text: " + count, game.Show());
        }
        // After the third swipe the first wire's image is absent again, closing the cycle.
        Assert.DoesNotContain("image battery-blub1_1", game.Show());
    }

    [Fact]
    public void An_active_obstacle_refuses_the_swipe()
    {
        Game game = Game.Stage();
        Image crossing = new GameObject("crossing").AddComponent<Image>();
        // An active Image in the right-hand obstacle list blocks the right swipe until it is
        // deactivated.
        Game.Object("battery").GetComponent<object_script>().obstacles_list_right.Add(crossing);
        game.Do("swipe battery right");
        Assert.DoesNotContain("image battery-blub1_1", game.Show());
        crossing.gameObject.SetActive(false);
        game.Do("swipe battery right");
        Assert.Contains("image battery-blub1_1", game.Show());
    }

    [Fact]
    public void A_bulb_shows_red_when_overloaded_and_glows_only_when_fed()
    {
        Game game = Game.Stage();
        // Two up swipes push blub2 to red with counter -1; two more swipes return it to 0 and the
        // plain image.
        game.Do("swipe blub1 up", "swipe blub1 up");
        string[] shown = game.Show();
        Assert.Contains("image blub2.main_img: red", shown);
        Assert.Contains("text blub2.counter_text: -1", shown);

        game.Do("swipe blub1 up", "swipe blub1 up");
        shown = game.Show();
        Assert.Contains("image blub2.main_img: blub", shown);
        Assert.Contains("text blub2.counter_text: 0", shown);
        // Only once the battery feeds two wires does blub2 glow.
        game.Do("swipe battery right", "swipe battery right");
        Assert.Contains("image blub2.main_img: glow", game.Show());

        game = new Game();
        game.Do(Game.Tutorial.Take(8).Prepend("click play_bttn").ToArray());
        // Putting blub2 first in blub1's parents still lets the up swipe from the battery light
        // blub1.
        GameObject.Find("blub1").GetComponent<object_script>().parents.Insert(0, GameObject.Find("blub2").GetComponent<object_script>());
        game.Do("swipe battery up");
        Assert.Contains("image blub1.main_img: glow", game.Show());
    }

    [Fact]
    public void A_tapped_wire_goes_and_the_lights_are_worked_out_again()
    {
        Game game = Game.Stage();
        game.Do("swipe blub1 up", "swipe blub1 up", "swipe battery right", "swipe battery right");
        Assert.Contains("image blub1.main_img: red", game.Show());
        // Removing one of the two blub1-blub2 wires clears blub1's red state and completes the
        // stage.
        game.Do("tap blub1-blub2_2");
        string[] shown = game.Show();
        Assert.DoesNotContain("image blub1-blub2_2", shown);
        Assert.Contains("image blub1.main_img: glow", shown);
        Assert.Contains("image blub2.main_img: glow", shown);
        Assert.Contains("button game_complete_continue_button", shown);

        game = Game.Stage();
        PlayerPrefs.SetInt("coin", 25);
        game.Do("swipe battery right", "swipe battery right");
        // With 25 coins a hint is bought before the tap; afterwards blub1 reads 1 and blub2 stays
        // unlit.
        EventSystem.Click(Game.Object("hint_button"));
        game.Do("tap battery-blub1_2");
        shown = game.Show();
        Assert.Contains("text blub1.counter_text: 1", shown);
        Assert.Contains("image blub2.main_img: blub", shown);
    }

    [Fact]
    public void A_locked_stage_refuses_its_handler_too()
    {
        Game game = Game.Returning();
        game.Do("click play_bttn");
        Game.Object("level_selection_manager").GetComponent<level_selection_manager>().levelselection_selection(2);
        // No "scene:" line within two seconds means stage 2 stayed locked.
        Assert.DoesNotContain("scene:", game.Do("wait 2"));
    }
}
