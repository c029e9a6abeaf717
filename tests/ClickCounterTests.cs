using UnityEngine;
using Xunit;

public class ClickCounterTests : SceneTest
{
    [Fact]
    public void GetPointCountsEachPressOnScreen()
    {
        var scene = new Scene();
        // Counter is read through the type, so its value is not tied to one scene; the test works
        // from whatever it holds before the presses.
        var count = Manager.Counter;
        scene.Click("UIScripts.GetPoint");
        scene.Click("UIScripts.GetPoint");
        // Screen puts the newline after the last Text. The number must therefore end there, so 2
        // cannot match 20.
        Assert.Contains("countText: " + (count + 2) + "\n", scene.Screen());
    }

    [Fact]
    public void RestartSetsTheCountBackToZeroOnScreen()
    {
        var scene = new Scene();
        scene.Click("UIScripts.GetPoint");
        scene.Click("UIScripts.Restart");
        Assert.Contains("countText: 0\n", scene.Screen());
    }

    [Fact]
    public void UnlockReportsOneHundredAndIncrementAddsOneStepAPress()
    {
        var scene = new Scene();
        scene.Click("UIScripts.Unlock");
        scene.Click("UIScripts.Increment");
        scene.Click("UIScripts.Increment");
        scene.Click("UIScripts.ShowAchivement");
        // The test expects Unlock to set clicker to 100 and each Increment to add one step to
        // steady_clicker.
        Assert.Contains("Achievements: clicker 100, steady_clicker 2", output.ToString());
    }

    [Fact]
    public void LeaderboardKeepsTheBestScoreOfItsBoard()
    {
        var scene = new Scene();
        scene.Click("Playscripts.AddscoretoLeaderboard board 42");
        scene.Click("Playscripts.AddscoretoLeaderboard board 7");
        scene.Click("UIScripts.ShowLeaderboards");
        // ReportScore keeps the larger of the new and stored score, so 7 reported after 42 leaves
        // 42.
        Assert.Contains("Leaderboards: board 42", output.ToString());
    }

    [Fact]
    public void StartSignsTheLocalUserIn()
    {
        new Scene();
        // No press is needed, because the Scene constructor sends Start.
        Assert.Contains("Local user signed in", output.ToString());
    }
}
