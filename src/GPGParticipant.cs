/// <summary>
/// CLASS: GPGParticipant.
/// A participant of a room or match: its id, its status, if it is
/// connected to the room and the player behind it.
/// </summary>
public class GPGParticipant {
	public bool isConnected;
	public string participantId;
	public GPGMatchParticipantStatus status;
	public GPGPlayerInfo playerInfo;
}
