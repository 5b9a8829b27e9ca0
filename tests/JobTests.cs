/*
 * Drives GPGManager as a game would, against the fresh activity that GameTest installs, and checks
 * both sides: the events raised with their parsed arguments, and what reached the activity as
 * state or recorded calls. Messages the activity never sends are delivered with FromJava to check
 * their parsing alone.
 */
using System.Linq;
using Xunit;

/// <summary>One test a job, through GPGManager as a game calls it.</summary>
public class JobTests : GameTest {

	[Fact]
	public void Connect(){
		Assert.False(gpg.IsConnected());
		gpg.ConnectToGooglePlayGames();
		Assert.True(gpg.IsConnected());
		Assert.Equal(0, gpg.IsGooglePlayServicesAvailable());
	}

	[Fact]
	public void SignIn(){
		gpg.SignIn();
		// Without a connection the activity answers onSignInFailed and never sets signedIn.
		Assert.Equal(new[] { "SignInFailed" }, Raised);
		Assert.False(gpg.IsSignedIn());
		events.Clear();

		gpg.ConnectToGooglePlayGames();
		gpg.SignIn();
		// The order is checked: the player's details are raised before SignInSucceeded.
		Assert.Equal(new[] { "PlayerInfoReceived", "SignInSucceeded" }, Raised);
		GPGPlayerInfo info = (GPGPlayerInfo) Args("PlayerInfoReceived")[0];
		Assert.Equal(activity.player.getDisplayName(), info.playerName);
		Assert.Equal(activity.player.getPlayerId(), info.playerID);
		Assert.True(info.retrievedTimestamp > 0);
		Assert.True(gpg.IsSignedIn());
		Assert.Equal(info.playerID, gpg.getPlayerDetails().playerID);

		//A game may handle SignInSucceeded alone.
		Dispose();
		bool succeeded = false;
		GPGManager.onSignInSucceededListener handler = () => succeeded = true;
		GPGManager.SignInSucceeded += handler;
		try {
			gpg.SignIn();
		} finally {
			GPGManager.SignInSucceeded -= handler;
		}
		Assert.True(succeeded);
	}

	[Fact]
	public void SignOut(){
		SignedIn();
		gpg.SignOut();
		Assert.Equal(new[] { "SignOutComplete" }, Raised);
		Assert.False(gpg.IsSignedIn());
		// The activity gives no player once signed out, yet the test expects a GPGPlayerInfo with
		// empty fields rather than null.
		Assert.Null(gpg.getPlayerDetails().playerID);
	}

	[Fact]
	public void Achievements(){
		gpg.ShowAchievements();
		gpg.UnlockAchievement("a1");
		gpg.IncrementAchievement("a2", 3);
		gpg.RevealAchievement("a3");
		Assert.Equal(new[] {
			new object[] { "ShowAchievements" },
			new object[] { "UnlockAchievement", "a1" },
			new object[] { "IncrementAchievement", "a2", 3 },
			new object[] { "RevealAchievement", "a3" } }, activity.calls);
	}

	[Fact]
	public void Leaderboards(){
		gpg.ShowLeaderboards();
		gpg.ShowLeaderboard("l1");
		gpg.SubmitScore("l1", 500);
		Assert.Equal(new[] {
			new object[] { "ShowLeaderboard" },
			new object[] { "ShowLeaderboard", "l1" },
			new object[] { "SubmitScore", "l1", 500 } }, activity.calls);
	}

	[Fact]
	public void CloudSave(){
		gpg.UpdateState(1, "level=3");
		// Each update already sends onStateLoaded, so the events are cleared to keep only the
		// three loads.
		gpg.UpdateStateImmediate(2, "coins=7");
		events.Clear();
		gpg.LoadState(2);
		gpg.LoadState(1);
		gpg.LoadState(9);
		Assert.Equal(new[] { "StateLoaded", "StateLoaded", "StateLoadedFailed" }, Raised);
		Assert.Equal(new object[] { GPGCloudSaveStatus.STATUS_OK, 2, "coins=7" }, events[0].args);
		Assert.Equal(new object[] { GPGCloudSaveStatus.STATUS_OK, 1, "level=3" }, events[1].args);
		// Key 9 was never stored, so the activity sends 2002%9% with nothing after the last
		// separator, read as key 9 and empty data.
		Assert.Equal(new object[] { GPGCloudSaveStatus.STATUS_STATE_KEY_NOT_FOUND, 9, "" }, events[2].args);
	}

	[Fact]
	public void CloudConflict(){
		// The fields are key, local data, key, cloud data and cloud version; only the cloud object
		// gets the version, 12.
		FromJava("onCloudUpdateStateConflict", "5%mine%5%theirs%12");
		GPGCloudStateObject conflict = (GPGCloudStateObject) Args("UpdateStateConflict")[0];
		GPGCloudStateObject cloud = (GPGCloudStateObject) Args("UpdateStateConflict")[1];
		Assert.Equal((5, "mine", null), (conflict.key, conflict.data, conflict.currentStateVersion));
		Assert.Equal((5, "theirs", "12"), (cloud.key, cloud.data, cloud.currentStateVersion));

		cloud.data = conflict.data;
		// The activity's ResolveConflict stores the data under the key and ignores the version, so
		// the load gives back mine.
		gpg.ResolveConflict(cloud);
		gpg.LoadState(5);
		Assert.Equal(new object[] { GPGCloudSaveStatus.STATUS_OK, 5, "mine" }, Args("StateLoaded"));
	}

	[Fact]
	public void Rooms(){
		SignedIn();
		gpg.StartQuickGame(2, 4);
		gpg.InvitePlayersGame(3, 4);
		Assert.Equal(new[] { "RoomJoinedOrCreated", "PeersConnected", "RoomJoinedOrCreated", "PeersConnected" }, Raised);
		// JoinRoom uses the minimum size, so InvitePlayersGame(3, 4) makes three participants and
		// reports 2 connected peers, read as an int.
		Assert.Equal(new object[] { 2 }, Args("PeersConnected"));
		gpg.ShowInvitationsInbox();
		Assert.Equal(new[] { new object[] { "ShowInvitations" } }, activity.calls);

		events.Clear();
		FromJava("onInvitationReceived", "Ann%p7%inv1");
		Assert.Equal(new object[] { "Ann", "p7", "inv1" }, Args("InvitationReceived"));
		gpg.AcceptInvitationToRoom((string) Args("InvitationReceived")[2]);
		gpg.DismissWaitingRoom();
		// LeftRoom is expected before WaitingRoomDismissed and the room is empty afterwards,
		// although the activity's DismissWaitingRoom only sends the dismissal; its payload 1 reads
		// as true.
		Assert.Equal(new[] { "InvitationReceived", "RoomJoinedOrCreated", "PeersConnected", "LeftRoom", "WaitingRoomDismissed" }, Raised);
		Assert.Equal(new object[] { true }, Args("WaitingRoomDismissed"));
		Assert.Empty(gpg.GetParticipantIDs());

		events.Clear();
		gpg.LeaveRoom();
		FromJava("onPeerDeclined", "1");
		FromJava("onPeerLeft", "2");
		FromJava("onPeersDisconnected", "3");
		FromJava("onDisconnectedFromRoom", "");
		FromJava("onRoomCreatedFailed", "e1");
		FromJava("onJoinedRoomFailed", "e2");
		FromJava("onRoomConnectedFailed", "e3");
		Assert.Equal(new[] { "LeftRoom", "PeerDeclined", "PeerLeft", "PeersDisconnected", "DisconnectedFromRoom",
			"RoomCreatedFailed", "JoinedRoomFailed", "RoomConnectedFailed" }, Raised);
		// Skip(1) drops LeftRoom and the length filter keeps the six one-argument events; peer
		// counts come back as ints, error texts as strings.
		Assert.Equal(new object[] { 1, 2, 3, "e1", "e2", "e3" }, events.Skip(1).Where(e => e.args.Length == 1).Select(e => e.args[0]));
	}

	[Fact]
	public void Participants(){
		SignedIn();
		gpg.InvitePlayersGame(3, 3);
		string[] ids = gpg.GetParticipantIDs();
		Assert.Equal(3, ids.Length);
		Assert.Equal(ids[0], gpg.GetOwnParticipantID());
		GPGParticipant own = gpg.GetParticipant(ids[0]);
		Assert.Equal((true, ids[0], GPGMatchParticipantStatus.STATUS_JOINED), (own.isConnected, own.participantId, own.status));
		Assert.Equal(activity.player.getDisplayName(), own.playerInfo.playerName);
		Assert.NotEqual(own.playerInfo.playerID, gpg.GetParticipant(ids[1]).playerInfo.playerID);
		Assert.Null(gpg.GetParticipant("nobody").participantId);

		//An automatched peer has no player.
		gpg.StartQuickGame(2, 2);
		GPGParticipant peer = gpg.GetParticipant(gpg.GetParticipantIDs()[1]);
		Assert.Equal(("p1", null), (peer.participantId, peer.playerInfo.playerID));

		gpg.LeaveRoom();
		// With the room empty there is no first participant, so the own id is null.
		Assert.Null(gpg.GetOwnParticipantID());
	}

	[Fact]
	public void RealTimeMessages(){
		SignedIn();
		gpg.StartQuickGame(3, 3);
		string[] ids = gpg.GetParticipantIDs();
		events.Clear();
		gpg.SendReliableRealTimeMessage("hi", ids[1]);
		gpg.SendReliableRealTimeMessageToAll("all");
		gpg.SendUnreliableRealTimeMessage("pos", ids[2]);
		gpg.SendUnreliableRealTimeMessageToAll("tick");
		// Tokens count every reliable send in the activity: hi takes 1, then ToAll skips the own
		// participant and sends to p1 and p2 with 2 and 3; unreliable sends raise nothing.
		Assert.Equal(new[] {
			new object[] { GPGRealTimeMessageStatus.STATUS_OK, "1", ids[1] },
			new object[] { GPGRealTimeMessageStatus.STATUS_OK, "2", ids[1] },
			new object[] { GPGRealTimeMessageStatus.STATUS_OK, "3", ids[2] } }, events.Select(e => e.args));
		Assert.Equal(new[] {
			new object[] { "SendUnreliableRealTimeMessage", "pos", ids[2] },
			new object[] { "SendUnreliableRealTimeMessageToAll", "tick" } }, activity.calls);

		gpg.LeaveRoom();
		gpg.SendReliableRealTimeMessage("late", ids[1]);
		// Outside a room the activity answers 7004, read as ROOM_NOT_JOINED.
		Assert.Equal(GPGRealTimeMessageStatus.STATUS_REAL_TIME_ROOM_NOT_JOINED, Args("RealTimeMessageSent")[0]);

		FromJava("onRealTimeMessageReceived", "p7  hello world ");
		// The expected arguments take the sender up to the first space and the rest without its
		// outer spaces.
		Assert.Equal(new object[] { "p7", "hello world" }, Args("RealTimeMessageReceived"));
	}

	[Fact]
	public void TurnBasedMatches(){
		Assert.Null(gpg.GetTurnBasedMatch());
		gpg.StartTurnBasedMatch(2, 2);
		GPGTurnBasedMatch match = (GPGTurnBasedMatch) Args("TurnBasedMatchInitiated")[1];
		Assert.Equal(GPGTurnBasedMatchStatus.STATUS_OK, Args("TurnBasedMatchInitiated")[0]);
		// A new match in the activity has status 1 and turn status 1, read as ACTIVE and MY_TURN.
		Assert.Equal((GPGTurnBasedMatchGameStatus.MATCH_STATUS_ACTIVE, GPGTurnBasedMatchGameTurnStatus.MATCH_TURN_STATUS_MY_TURN, null),
			(match.status, match.turnStatus, match.data));

		gpg.SendDataTurnBasedGame(new byte[] { 1, 2, 3 }, "p1");
		GPGTurnBasedMatch sent = (GPGTurnBasedMatch) Args("TurnBasedMatchUpdated")[1];
		// match was copied when built and keeps MY_TURN; sent is a new copy showing turn status 2,
		// THEIR_TURN.
		Assert.Equal((match.matchId, GPGTurnBasedMatchGameTurnStatus.MATCH_TURN_STATUS_THEIR_TURN), (sent.matchId, sent.turnStatus));
		Assert.Equal(new byte[] { 1, 2, 3 }, sent.data);
		gpg.FinishTurnBasedGame();
		Assert.Equal(GPGTurnBasedMatchGameStatus.MATCH_STATUS_COMPLETE, ((GPGTurnBasedMatch) Args("TurnBasedMatchUpdated")[1]).status);

		events.Clear();
		gpg.RematchTurnBasedGame();
		string rematchId = gpg.GetTurnBasedMatch().matchId;
		Assert.NotEqual(match.matchId, rematchId);
		gpg.QuickTurnBasedMatch(1, 1);
		gpg.CheckTurnBasedGames();
		gpg.LeaveTurnBasedGame();
		gpg.LeaveTurnBasedGameInTurn("p1");
		gpg.CancelTurnBasedGame();
		Assert.Equal(new[] { "TurnBasedMatchInitiated", "TurnBasedMatchInitiated", "TurnBasedMatchFoundOnConnect",
			"TurnBasedMatchLeft", "TurnBasedMatchLeft", "TurnBasedMatchCanceled" }, Raised);
		Assert.Equal(GPGTurnBasedMatchGameStatus.MATCH_STATUS_CANCELED, gpg.GetTurnBasedMatch().status);
		// Cancelling sets status 4, read as CANCELED, and sends the match id after the status.
		Assert.Equal(new object[] { GPGTurnBasedMatchStatus.STATUS_OK, gpg.GetTurnBasedMatch().matchId }, Args("TurnBasedMatchCanceled"));

		events.Clear();
		FromJava("onTurnBasedMatchReceived", "");
		FromJava("onLookAtTurnBasedMatchesResponse", "");
		FromJava("onTurnBasedMatchRemoved", "m9");
		Assert.Equal(new[] { "TurnBasedMatchReceived", "LookAtTurnBasedMatchesResponse", "TurnBasedMatchRemoved" }, Raised);
		// TurnBasedMatchReceived carries a copy of the activity's current match, while Removed
		// passes its id through as a string.
		Assert.Equal(gpg.GetTurnBasedMatch().matchId, ((GPGTurnBasedMatch) events[0].args[0]).matchId);
		Assert.Equal("m9", events[2].args[0]);
	}
}
