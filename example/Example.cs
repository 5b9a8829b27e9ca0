using System;
using UnityEngine;

/// <summary>
/// CLASS: Example.
/// The start: does Unity's part for GPGManager. It puts the component on a GameObject
/// named "GPGManager", listens to the events this flow raises, then connects, signs in,
/// saves and loads one cloud state and signs out, against the stand-in activity.
/// </summary>
public static class Example {
	public static void Main(){
		GPGManager gpg = new GameObject ("GPGManager").AddComponent<GPGManager> ();
		GPGManager.PlayerInfoReceived += player => Console.WriteLine ("PlayerInfoReceived: " + player.playerName + " (" + player.playerID + ")");
		GPGManager.SignInSucceeded += () => Console.WriteLine ("SignInSucceeded");
		GPGManager.StateLoaded += (status, key, data) => Console.WriteLine ("StateLoaded: " + status + ", key " + key + ", data " + data);
		GPGManager.SignOutComplete += () => Console.WriteLine ("SignOutComplete");

		gpg.ConnectToGooglePlayGames ();
		gpg.SignIn ();
		gpg.UpdateState (1, "level=3");
		gpg.LoadState (1);
		gpg.SignOut ();
	}
}
