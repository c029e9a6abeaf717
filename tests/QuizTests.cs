/*
 * Plays rounds of the quiz through Scene.Click and checks ManagerScripts' Text fields, the saved
 * PlayerPrefs and which objects are active. Questions are the objects named "Quiz (n)" with n from
 * 0 to 299, and n / 100 gives the set a question belongs to.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class QuizTests : SceneTest
{
    /// <summary>
    /// ManagerScripts is the first component the Scene constructor adds.
    /// </summary>
    static ManagerScripts Quiz(Scene scene) => (ManagerScripts)scene.Components[0];

    [Fact]
    public void StartUpShowsSavedValuesAndHidesPanelsAndQuestions()
    {
        // These values are saved before the scene is laid out, so the start-up messages read them.
        PlayerPrefs.SetInt("levelup", 2);
        PlayerPrefs.SetInt("hiscore", 7);
        PlayerPrefs.SetInt("hintpoints", 12);
        var quiz = Quiz(new Scene());
        Assert.Equal(("Level: 2", "7", "0", "12"), (quiz.leveltext.text, quiz.HiscoreText.text, quiz.scoreText.text, quiz.hintText.text));
        // Every "Quiz (n)" and "Hint (n)" and every other panel is expected to start hidden. The
        // names come in the order the objects were laid out.
        Assert.Equal(new[] { "Quiz1", "Quiz2", "Quiz3", "GameMenu" }, GameObject.Loaded.Where(o => o.activeSelf).Select(o => o.name));
    }

    [Fact]
    public void PlaygameStartsLevelOneGivesTheBonusOnceAndShowsOneQuestionOfSetOne()
    {
        var scene = new Scene();
        scene.Click("ManagerScripts.Playgame");
        var quiz = Quiz(scene);
        // With fresh prefs the first game grants 10 hint points.
        Assert.Equal(("Level: 1", "10", "0"), (quiz.leveltext.text, quiz.hintText.text, quiz.scoreText.text));
        Assert.False(IsActive("GameMenu"));
        // "Quiz (37)".Split('(', ')') gives "Quiz ", "37" and "", so [1] is the index. Below 100
        // means set one.
        Assert.True(int.Parse(Assert.Single(Active("Quiz (")).Split('(', ')')[1]) < 100);
        scene.Click("ManagerScripts.HintButton");
        // A new scene's Playgame must not add the bonus again: the 10 points minus the hint's 5
        // stay at 5.
        new Scene().Click("ManagerScripts.Playgame");
        Assert.Equal(5, PlayerPrefs.GetInt("hintpoints"));
    }

    [Fact]
    public void ButtonCorrectScoresShowsAnAdEveryFifteenAndLevelsUpAtAThousand()
    {
        var scene = new Scene();
        var quiz = Quiz(scene);
        scene.Click("ManagerScripts.Playgame");
        for (int i = 0; i < 14; i++) scene.Click("ManagerScripts.ButtonCorrect");
        // Correct answers raise score and hiscore but leave the hint points at 10.
        Assert.Equal(("14", "14", "10"), (quiz.scoreText.text, quiz.HiscoreText.text, quiz.hintText.text));
        Assert.Equal(14, PlayerPrefs.GetInt("hiscore"));
        Assert.Single(Active("Quiz ("));
        // The fifteenth answer shows the rewarded ad, and the points go from 10 to 15.
        scene.Click("ManagerScripts.ButtonCorrect");
        Assert.Contains("Ad shown: rewardedVideo", output.ToString());
        Assert.Equal(15, PlayerPrefs.GetInt("hintpoints"));
        while (quiz.scoreText.text != "1000") scene.Click("ManagerScripts.ButtonCorrect");
        Assert.Equal("Level: 2", quiz.leveltext.text);
        // The Select is lazy, so these 40 presses only run when Assert.Equal enumerates the sets.
        var sets = Enumerable.Range(0, 40).Select(_ =>
        {
            scene.Click("ManagerScripts.ButtonCorrect");
            return int.Parse(Assert.Single(Active("Quiz (")).Split('(', ')')[1]) / 100;
        }).Distinct().OrderBy(s => s);
        // At level 2, questions are expected from the first two sets only, and both are expected
        // to appear.
        Assert.Equal(new[] { 0, 1 }, sets);
    }

    [Fact]
    public void ContinueYesSpendsTenHintPointsToGoOnAndContinueNoEndsTheRound()
    {
        var scene = new Scene();
        var quiz = Quiz(scene);
        scene.Click("ManagerScripts.Playgame");
        scene.Click("ManagerScripts.ButtonWrong");
        Assert.True(IsActive("Continue"));
        // The wrong answer opens Continue. With 10 points, Yes spends all 10 and the test expects
        // the score text 1.
        scene.Click("ManagerScripts.ContinueYes");
        Assert.Equal(("0", "1", 0), (quiz.hintText.text, quiz.scoreText.text, PlayerPrefs.GetInt("hintpoints")));
        Assert.False(IsActive("Continue"));
        scene.Click("ManagerScripts.ButtonWrong");
        // With 0 points, Yes is still expected to close Continue and leave the texts unchanged.
        scene.Click("ManagerScripts.ContinueYes");
        Assert.Equal(("0", "1"), (quiz.hintText.text, quiz.scoreText.text));
        Assert.False(IsActive("Continue"));
        scene.Click("ManagerScripts.ButtonWrong");
        scene.Click("ManagerScripts.ContinueNo");
        Assert.True(IsActive("GameMenu"));
        Assert.Empty(Active("Quiz ("));
        Assert.False(IsActive("Continue"));
        // Trim drops WriteLine's newline, so the wrong sound must be the last thing printed.
        Assert.EndsWith("Plays wrong", output.ToString().Trim());
    }

    [Fact]
    public void HintButtonShowsTheHintOfTheQuestionForFivePoints()
    {
        var scene = new Scene();
        var quiz = Quiz(scene);
        scene.Click("ManagerScripts.Playgame");
        scene.Click("ManagerScripts.HintButton");
        // The hint shown has the same index as the active question.
        Assert.Equal(Active("Quiz (").Single().Replace("Quiz", "Hint"), Assert.Single(Active("Hint (")));
        Assert.Equal(5, PlayerPrefs.GetInt("hintpoints"));
        scene.Click("ManagerScripts.ButtonCorrect");
        scene.Click("ManagerScripts.HintButton");
        scene.Click("ManagerScripts.ButtonCorrect");
        // After 10 - 5 - 5 the points are 0, so this press is expected to show no hint.
        scene.Click("ManagerScripts.HintButton");
        Assert.Empty(Active("Hint ("));
        Assert.Equal("0", quiz.hintText.text);
    }

    [Fact]
    public void AdsRewardOnlineAndShowTheNetworkErrorOffline()
    {
        var scene = new Scene();
        var quiz = Quiz(scene);
        // Start-up hides Adsv, so the test opens it by hand for Ads to close.
        GameObject.Loaded.Single(o => o.name == "Adsv").SetActive(true);
        scene.Click("ManagerScripts.Ads");
        // SceneTest sets the network to reachable, so the ad is expected to pay 5 points.
        Assert.Equal(("5", 5), (quiz.hintText.text, PlayerPrefs.GetInt("hintpoints")));
        Assert.False(IsActive("Adsv"));
        // Click finds the property on Application and parses "NotReachable" as the enum value.
        scene.Click("Application.internetReachability NotReachable");
        scene.Click("ManagerScripts.Ads");
        Assert.Equal("5", quiz.hintText.text);
        Assert.True(IsActive("NetworkError"));
        scene.Click("ManagerScripts.NetWorkError");
        Assert.False(IsActive("NetworkError"));
    }

    [Fact]
    public void SettingsPauseAndResumeClosesSettingsAndCredits()
    {
        var scene = new Scene();
        scene.Click("ManagerScripts.SettingBtn");
        // Opening settings pauses the game with timeScale 0, and a second press closes settings
        // and sets it back to 1.
        Assert.Equal((true, 0f), (IsActive("SettingsMenu"), Time.timeScale));
        scene.Click("ManagerScripts.SettingBtn");
        Assert.Equal((false, 1f), (IsActive("SettingsMenu"), Time.timeScale));
        scene.Click("ManagerScripts.SettingBtn");
        scene.Click("ManagerScripts.Credits");
        // Credits is expected to replace the settings panel.
        Assert.Equal((true, false), (IsActive("Credits"), IsActive("SettingsMenu")));
        scene.Click("ManagerScripts.Resume");
        Assert.Equal((false, 1f), (IsActive("Credits"), Time.timeScale));
    }

    [Fact]
    public void ButtonsoundPlaysAndApplicationExitQuits()
    {
        var scene = new Scene();
        var quit = false;
        // A named delegate lets the handler be removed, so the static event keeps no handler into
        // later tests.
        Action quitting = () => quit = true;
        Application.quitting += quitting;
        scene.Click("ManagerScripts.Buttonsound");
        scene.Click("ManagerScripts.ApplicationExit");
        Application.quitting -= quitting;
        Assert.Contains("Plays buttonsound", output.ToString());
        Assert.True(quit);
    }
}
