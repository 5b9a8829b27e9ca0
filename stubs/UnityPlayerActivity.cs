// Stand-in for the game's Android activity (com.unity3d.player.UnityPlayerActivity) with Google Play
// Games services behind it: the methods GPGManager calls, over a small in-memory state. It answers
// through UnityPlayer.UnitySendMessage to "GPGManager", as the Java side does; the calls whose only
// effect is on the service or a native screen are recorded in calls, name first, then the arguments.
using System;
using System.Collections.Generic;
using System.Linq;

namespace com.unity3d.player {
	public class UnityPlayerActivity {
		/// <summary>A Java Player.</summary>
		public class Player {
			private readonly string displayName;
			private readonly string playerId;
			public long retrievedTimestamp;

			public Player(string displayName, string playerId){
				this.displayName = displayName;
				this.playerId = playerId;
			}
			public string getDisplayName(){ return displayName; }
			public string getPlayerId(){ return playerId; }
			public long getRetrievedTimestamp(){ return retrievedTimestamp; }
		}

		/// <summary>A Java Participant of a room, joined and connected.</summary>
		public class Participant {
			private readonly string participantId;
			private readonly Player player;

			public Participant(string participantId, Player player){
				this.participantId = participantId;
				this.player = player;
			}
			/// <summary>
			/// Every participant reports true in this stub, whereas the Play Games Participant
			/// reports whether that participant is actually connected to the room.
			/// </summary>
			public bool isConnectedToRoom(){ return true; }
			public string getParticipantId(){ return participantId; }
			/// <summary>
			/// This stub always answers 2, STATUS_JOINED, whereas the Play Games Participant gives
			/// the participant's current status, such as invited, declined or left.
			/// </summary>
			public int getStatus(){ return 2; } //Participant.STATUS_JOINED
			public Player getPlayer(){ return player; }
		}

		/// <summary>A Java TurnBasedMatch.</summary>
		public class TurnBasedMatch {
			private readonly string matchId;
			public int status = 1; //TurnBasedMatch.MATCH_STATUS_ACTIVE
			public int turnStatus = 1; //TurnBasedMatch.MATCH_TURN_STATUS_MY_TURN
			public byte[] data;

			public TurnBasedMatch(string matchId){
				this.matchId = matchId;
			}
			public string getMatchId(){ return matchId; }
			public int getStatus(){ return status; }
			public int getTurnStatus(){ return turnStatus; }
			public byte[] getData(){ return data; }
		}

		public readonly List<object[]> calls = new List<object[]>();
		//ConnectionResult of the Play services on the device, SUCCESS by default.
		public int servicesAvailability;
		//The account signed in on the device.
		public Player player = new Player("Player", "player1");
		private bool connected;
		private bool signedIn;
		private readonly Dictionary<int, string> states = new Dictionary<int, string>();
		private readonly List<Participant> room = new List<Participant>();
		private TurnBasedMatch match;
		private int lastToken;
		private int lastMatch;

		private static void Send(string receiver, string message){
			UnityPlayer.UnitySendMessage("GPGManager", receiver, message);
		}

		private void Record(params object[] call){
			calls.Add(call);
		}

		public void Connect(){ connected = true; }
		public int isGooglePlayServicesAvailable(){ return servicesAvailability; }
		public bool isConnected(){ return connected; }
		public bool isSignedIn(){ return signedIn; }

		public void SignIn(){
			if (!connected) {
				Send("onSignInFailed", "Not connected to Google Play services");
				return;
			}
			signedIn = true;
			player.retrievedTimestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			Send("onSignInSucceeded", player.getDisplayName());
		}

		public void SignOut(){
			signedIn = false;
			Send("onSignOutComplete", "");
		}

		public Player GetPlayerDetails(){ return signedIn ? player : null; }

		public void ShowAchievements(){ Record("ShowAchievements"); }
		public void UnlockAchievement(string id){ Record("UnlockAchievement", id); }
		public void IncrementAchievement(string id, int steps){ Record("IncrementAchievement", id, steps); }
		public void RevealAchievement(string id){ Record("RevealAchievement", id); }
		public void ShowLeaderboard(){ Record("ShowLeaderboard"); }
		public void ShowLeaderboard(string id){ Record("ShowLeaderboard", id); }
		public void SubmitScore(string id, int score){ Record("SubmitScore", id, score); }

		public void UpdateState(int key, string data){
			states[key] = data;
			Send("onStateLoaded", "0%" + key + "%" + data);
		}
		public void UpdateStateImmediate(int key, string data){ UpdateState(key, data); }
		public void ResolveConflict(int key, string data, string version){ UpdateState(key, data); }

		public void LoadState(int key){
			if (states.TryGetValue(key, out string data))
				Send("onStateLoaded", "0%" + key + "%" + data);
			else
				Send("onStateLoadedFailed", "2002%" + key + "%"); //STATUS_STATE_KEY_NOT_FOUND
		}

		/// <summary>
		/// Makes a room of size joined participants, the player's own first. Automatched peers
		/// have no player, as their identity is hidden.
		/// </summary>
		private void JoinRoom(int size, bool automatched = false){
			room.Clear();
			room.Add(new Participant("p0", player));
			for (int i = 1; i < size; i++)
				room.Add(new Participant("p" + i, automatched ? null : new Player("Peer " + i, "peer" + i)));
			Send("onRoomJoinedOrCreated", "");
			Send("onPeersConnected", (size - 1).ToString());
		}

		public void StartQuickGame(int min, int max, long mask){ JoinRoom(min, true); }
		public void InvitePlayersGame(int min, int max, bool allowAutomatch){ JoinRoom(min); }
		//The inviter and the player.
		public void AcceptInvitationToRoom(string invitationId){ JoinRoom(2); }
		public void ShowInvitations(){ Record("ShowInvitations"); }
		public void DismissWaitingRoom(){ Send("onWaitingRoomDismissed", "1"); }

		public void LeaveRoom(){
			room.Clear();
			Send("onLeftRoom", "");
		}

		public string[] GetParticipants(){ return room.Select(p => p.getParticipantId()).ToArray(); }
		public string GetOwnParticipantID(){ return room.FirstOrDefault()?.getParticipantId(); }
		public Participant GetParticipant(string participantId){ return room.Find(p => p.getParticipantId() == participantId); }

		public void SendUnreliableRealTimeMessageToAll(string data){ Record("SendUnreliableRealTimeMessageToAll", data); }
		public void SendUnreliableRealTimeMessage(string data, string participantId){ Record("SendUnreliableRealTimeMessage", data, participantId); }

		public void SendReliableRealtimeMessage(string data, string participantId){
			//STATUS_OK to a participant, STATUS_REAL_TIME_ROOM_NOT_JOINED outside a room, else SEND_FAILED.
			int status = GetParticipant(participantId) != null ? 0 : room.Count == 0 ? 7004 : 7001;
			Send("onRealTimeMessageSent", status + "%" + ++lastToken + "%" + participantId);
		}

		public void SendReliableRealtimeMessageToAll(string data){
			foreach (Participant p in room.Skip(1))
				SendReliableRealtimeMessage(data, p.getParticipantId());
		}

		public TurnBasedMatch GetTurnBasedMatch(){ return match; }

		private void NewMatch(){
			match = new TurnBasedMatch("match" + ++lastMatch);
			Send("onTurnBasedMatchInitiated", "0");
		}

		public void StartTurnBasedMatch(int minPlayers, int maxPlayers, bool allowAutomatch){ NewMatch(); }
		public void QuickTurnBasedMatch(int minAutoPlayers, int maxAutoPlayers, long exclusiveBitMask){ NewMatch(); }
		public void RematchTurnBasedGame(){ NewMatch(); }

		public void CheckTurnBasedGames(){
			if (match != null)
				Send("onTurnBasedMatchFoundOnConnect", "");
		}

		public void SendDataTurnBasedGame(byte[] data, string nextParticipantId){
			match.data = data;
			match.turnStatus = 2; //MATCH_TURN_STATUS_THEIR_TURN
			Send("onTurnBasedMatchUpdated", "0");
		}

		public void FinishTurnBasedGame(){
			match.status = 2; //MATCH_STATUS_COMPLETE
			match.turnStatus = 3; //MATCH_TURN_STATUS_COMPLETE
			Send("onTurnBasedMatchUpdated", "0");
		}

		public void LeaveTurnBasedGame(){ Send("onTurnBasedMatchLeft", "0"); }
		public void LeaveTurnBasedGameInTurn(string nextParticipantId){ Send("onTurnBasedMatchLeft", "0"); }

		public void CancelTurnBasedGame(){
			match.status = 4; //MATCH_STATUS_CANCELED
			Send("onTurnBasedMatchCanceled", "0%" + match.getMatchId());
		}
	}
}
