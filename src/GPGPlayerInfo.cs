/// <summary>
/// CLASS: GPGPlayerInfo.
/// Container of the information of a player retrieved by Google Play Games
/// (Name, ID and Timestamp). Empty until the native side hands a player.
/// </summary>
public class GPGPlayerInfo {
	public string playerName;
	public string playerID;
	public long retrievedTimestamp;
}
