using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

// Use:
// Holds the information of how many times a game player clicked before the app was closed.
public class Manager : MonoBehaviour
{

    // Creating part of Singleton:: START
    //      --------------------------------------------------
    //      Singleton -> Only ONE instance - global access
    //      --------------------------------------------------
    #region Singleton

    public static Manager Instance { get; private set; }

    #endregion // Singleton

    private void Start()
    {
        // Set in Start rather than Awake, so other scripts must not read Instance before this
        // object's Start has run.
        Instance = this;
    }

    #region Counter

    /// <summary>
    /// Static and never written to PlayerPrefs, so the count is shared by all instances and lasts
    /// only while the app runs.
    /// </summary>
    public static int Counter { get; private set; }

    #endregion // Counter
    

    // HELPER METHODS VOID::
    public void IncrementCounter()
    {
        Counter++;
    }

    public void Restart()
    {
        Counter = 0;
    }
}
