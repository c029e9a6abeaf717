using UnityEngine;
using UnityEngine.UI;

public class UIScripts : MonoBehaviour {
 
    #region Singleton

    public static UIScripts Instance { get; private set; }

    #endregion // Singleton 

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
    }

    public void Increment()
    {
    }

    public void Unlock()
    {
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
        
    }
}
