/*
 * Links UI buttons to the counter in Manager and to the static achievement and leaderboard calls
 * in Playscripts. Start publishes this object as Instance, and every frame Update copies
 * Manager.Counter into countText, so the label follows counter changes without needing a direct
 * notification.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIScripts : MonoBehaviour {
 
    #region Singleton

    public static UIScripts Instance { get; private set; }

    #endregion // Singleton 

    public Text countText;

    public string unlockAchievementId;

    public string incrementAchievementId;

    // Use this for initialization
    private void Start ()
    {
        Instance = this;
	}

    public void GetPoint()
    {
        Manager.Instance.IncrementCounter();
    }

    public void Restart()
    {
        Manager.Instance.Restart();
    }

    public void Increment()
    {
        Playscripts.IncrementAchievements(incrementAchievementId, 1);
    }

    public void Unlock()
    {
        Playscripts.UnlockAchievement(unlockAchievementId);
    }
    public void ShowAchivement()
    {
        Playscripts.ShowAchievementUI();
    }
    public void ShowLeaderboards()
    {
        Playscripts.ShowLeaderboardUI();
    }

    private void Update()
    {
        // Counter is static, so this read works even before Manager's Start has set
        // Manager.Instance.
        countText.text = Manager.Counter.ToString();
    }
}
