using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

public class Playscripts : MonoBehaviour
{

    void Start()
    {
        // authenticate user: TO check if the player is logged in
        // if not a log in will be prompted  
        SignIn();
    }
    // Metho to singn user / auth
    // using newer version: hence the changes made in to Social.localUser.Authenticate.,...

    void SignIn()
    {
        // The result is not stored; the report methods below do not check whether sign-in
        // succeeded.
        Social.localUser.Authenticate((bool success) =>
        {
            // handle success or failure
        });

    }
    // meth for unlocking achievements - pass static otherwise you 
    // will have to give it an instance when calling it
    public static void UnlockAchievement(string id)
    {
        // Progress 100 means complete, so this unlocks the achievement outright.
        Social.ReportProgress(id, 100, (bool success) =>
        {
            // handle your success or failure: in updated script plugin

        });

    }

    // meth for incrementing achievements - pass static otherwise you will have to give it an instance when calling it
    public static void IncrementAchievements(string id, int steptoIncremnt)
    {
        // Calls the Play Games platform directly rather than Social, so it depends on that
        // platform being the active one; steps add to the stored progress.
        PlayGamesPlatform.Instance.IncrementAchievement(id, steptoIncremnt, (bool success) =>
        {
            // handle your success or failure

        });
    }

    // Buildt in interface for viewing achievements and leaerboards
    public static void ShowAchievementUI()
    {
        Social.ShowAchievementsUI();
    }

    // method to add score 
    public static void AddscoretoLeaderboard(string leaderboardId, long score)
    {

        // The id must match a leaderboard configured for the game.
        Social.ReportScore(score, leaderboardId, (bool success) =>
        {
            // handle your success or failure due to p. update

        });

    }

    // Buildt in interface for viewing achievements and leaerboards

    public static void ShowLeaderboardUI()
    {
        Social.ShowLeaderboardUI();
    }

}
