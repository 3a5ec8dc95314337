// Stand-in for the sign-in and leaderboard service behind UnityEngine.Social. Sign-in is not rebuilt:
// no account can be had here, so every sign-in is refused unless a test's own call sets
// SignInAnswer. It records what the game asked for. Written for this project.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class LocalUser
	{
		public bool authenticated { get; private set; }

		public void Authenticate(Action<bool> callback)
		{
			Social.signInRequests++;
			authenticated = Social.SignInAnswer;
			callback(authenticated);
		}
	}

	public static class Social
	{
		/// <summary>Only a test sets it; the service refuses sign-in otherwise.</summary>
		public static bool SignInAnswer;
		public static int signInRequests, leaderboardsShown;
		public static readonly List<long> reportedScores = new List<long>();

		public static LocalUser localUser = new LocalUser();

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			reportedScores.Add(score);
			callback(true);
		}

		public static void ShowLeaderboardUI() { leaderboardsShown++; }
	}
}
