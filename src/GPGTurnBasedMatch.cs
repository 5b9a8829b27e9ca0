using UnityEngine;

/// <summary>
/// CLASS: GPGTurnBasedMatch.
/// C# copy of a native turn based match, taken when it is built:
/// its id, match status, turn status and the game data.
/// </summary>
public class GPGTurnBasedMatch {
	public string matchId;
	public GPGTurnBasedMatchGameStatus status;
	public GPGTurnBasedMatchGameTurnStatus turnStatus;
	public byte[] data;

	/// <summary>
	/// Copies what the Android Java match holds at this moment.
	/// </summary>
	public GPGTurnBasedMatch(AndroidJavaObject match){
		matchId = match.Call<string> ("getMatchId");
		status = EGPGUtils.FromIntToGPGTurnBasedMatchGameStatus (match.Call<int> ("getStatus"));
		turnStatus = EGPGUtils.FromIntToGPGTurnBasedMatchGameTurnStatus (match.Call<int> ("getTurnStatus"));
		data = match.Call<byte[]> ("getData");
	}
}
