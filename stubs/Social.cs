// Stand-in for the Play Games service behind Unity's Social API: signs the local user in and keeps,
// in memory, the progress of each achievement and the best score of each leaderboard.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Social
    {
        // PlayGamesPlatform adds its increments here too.
        internal static readonly Dictionary<string, double> progress = new();

        static readonly Dictionary<string, long> scores = new();

        public static ILocalUser localUser { get; } = new LocalUser();

        public static void ReportProgress(string id, double value, Action<bool> callback)
        {
            progress[id] = value;
            callback(true);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            scores[board] = Math.Max(score, scores.GetValueOrDefault(board, long.MinValue));
            callback(true);
        }

        public static void ShowAchievementsUI() => Console.WriteLine("Achievements: " + string.Join(", ", progress.Select(p => p.Key + " " + p.Value)));

        public static void ShowLeaderboardUI() => Console.WriteLine("Leaderboards: " + string.Join(", ", scores.Select(p => p.Key + " " + p.Value)));

        class LocalUser : ILocalUser
        {
            /// <summary>
            /// Always succeeds here; the real sign-in can fail.
            /// </summary>
            public void Authenticate(Action<bool> callback)
            {
                Console.WriteLine("Local user signed in");
                callback(true);
            }
        }
    }
}
