/*
 * The tests drive the game through Game.Command exactly as the console would, with Play loading
 * the menu, pressing play and then running the given commands. They share the static state of
 * Engine, SceneManager and HealthBar.fill, so each test begins by opening the menu again. Expected
 * positions follow from the fixed 0.02 s frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One class, as the tests share the scene.
public class GameTests
{
    static string Play(params string[] commands)
    {
        Game.Open();
        // Aggregate drops every earlier screen, so only the screen of the last command is
        // returned.
        return new[] { "play" }.Concat(commands).Aggregate("", (screen, command) => Game.Command(command));
    }

    static GameObject[] Spawned() => Engine.objects.Where(o => o.tag is "Bubble" or "Fish").ToArray();

    static Vector3 At(GameObject o) => o.transform.position;

    [Fact]
    public void ButtonsPlayRestartReturnAndExit()
    {
        Play("0 0 5");
        // The fill is static, so restart has to reset it to 1 for the next check to pass.
        HealthBar.fill = 0.5f;
        Game.Command("restart");
        Assert.Contains("health 1.00 | score 0 |", Game.Command("0 0 10"));
        // Ten seconds of play give one bubble and two fish.
        Assert.Equal(3, Spawned().Length);
        Assert.Equal("menu: play exit", Game.Command("menu"));
        // Once the menu scene has loaded, menu is no longer a button.
        Assert.Equal("no such command: menu", Game.Command("menu"));
        Game.Command("exit");
        Assert.True(Application.quit);
    }

    [Fact]
    public void PlayerSwimsAtSpeedFiveAndTheCameraFollowsX()
    {
        Assert.Contains("player (7.00, 7.00) alpha 1 | health 1.00 | score 0 | moveV 3.54 death no | camera (9.90, 1.89)", Play("1 1 1", "1 1 1"));
    }

    [Fact]
    public void EveryTenSecondsABubbleAndTwoFishSwimLeftUntilTheEdge()
    {
        Play("0 1 2", "0 0 8");
        var spawned = Spawned();
        Assert.Equal("Bubble Fish Fish", string.Join(" ", spawned.Select(o => o.tag)));
        Assert.All(spawned, o => Assert.True(At(o).x == 20 && At(o).y * At(o).y <= 9));
        Game.Command("0 0 1");
        Assert.All(spawned, o => Assert.True(At(o).x < 20));
        Game.Command("0 0 18");
        Assert.Empty(spawned.Intersect(Engine.objects));
    }

    [Fact]
    public void ABubbleScoresAndHealsAFishHurtsAndAtZeroThePlayerStops()
    {
        Play("0 0 11");
        var (bubble, fish) = (Spawned()[0], Spawned()[1]);
        // The second fish is moved far away so that only the first one can touch the player.
        Spawned()[2].transform.position = new Vector3(0, 100);
        Game.player.transform.position = At(bubble);
        Assert.Contains("score 1 |", Game.Command("0 0 0.02"));
        Assert.DoesNotContain(bubble, Engine.objects);
        // The static fill goes from 1 to 1.05, past the 1 at which the Image's fillAmount clamps.
        Assert.Equal(1.05f, HealthBar.fill, 3);
        HealthBar.fill = 0.1f;
        var from = Game.player.transform.position = At(fish);
        Assert.Contains("death yes", Game.Command("1 0 0.5"));
        Assert.Equal(0, HealthBar.fill, 3);
        // At zero health the player stays put despite horizontal input of 1.
        Assert.Equal(from, At(Game.player));
    }

    [Fact]
    public void AtTheFinishThePlayerStopsAndTheWinScreenShows()
    {
        var screen = Play("1 0 10");
        Assert.Matches("alpha 0 .*finish alpha 1", screen);
        // Field 1 is the player position and alpha, which stay the same after another second of
        // input to the right.
        Assert.Equal(screen.Split('|')[1], Game.Command("1 0 1").Split('|')[1]);
    }
}
