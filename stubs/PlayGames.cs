// Stand-in for the Play Games plugin: an increment adds its steps to the progress that the Social
// stand-in keeps for that achievement.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static PlayGamesPlatform Instance { get; } = new();

        /// <summary>
        /// Always calls back with true, unlike the real service.
        /// </summary>
        public void IncrementAchievement(string id, int steps, Action<bool> callback)
        {
            Social.progress[id] = Social.progress.GetValueOrDefault(id) + steps;
            callback(true);
        }
    }
}
