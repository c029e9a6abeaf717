using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-ins keep static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
    protected readonly StringWriter output = new();

    // Each test begins with empty PlayerPrefs of its own and the console captured; it lays out the scene itself.
    protected SceneTest()
    {
        // One fixed file, deleted first; this holds only because tests run one at a time.
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "game-tests-playerprefs.txt"));
        File.Delete(Environment.GetEnvironmentVariable("PLAYERPREFS_FILE"));
        // SetOut is process-wide; stub output lands here.
        Console.SetOut(output);
        // Static and machine-dependent, so reset after any test that went offline.
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    protected static string[] Active(string prefix) => GameObject.Loaded.Where(o => o.activeSelf && o.name.StartsWith(prefix)).Select(o => o.name).ToArray();

    /// <summary>
    /// Active matches prefixes; Contains keeps only the exact name.
    /// </summary>
    protected static bool IsActive(string name) => Active(name).Contains(name);
}
