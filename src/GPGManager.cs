using UnityEngine;
using System;

/// <summary>
/// CLASS: GPGManager.
/// THIS CLASS IS THE MAIN ONE TO HANDLE GOOGLE PLAY SERVICES.
/// It will manage almost all the native functionality and show
/// diverse example on how to use the SDK.
/// 
/// This manager will handle the creation of the GoogleApiClient, required by the
/// GooglePlay Services Plugin to work properly.
/// 
/// THIS MANAGER will also contain the sign in/sign out method,
/// where the flow to open a new scene should be put it, since the googleSignIn required
/// it to use an Android Activity.
/// 
/// Until you are not SignedIn you cannot use ANY of the GooglePlay services.
/// 
/// </summary>
public class GPGManager : MonoBehaviour {
	//Reference to the Android object context.
	private AndroidJavaObject context;
    //Game's ClientId for iOS. Both this and the clientIdWeb have to be the same unless you have different games to
    //handle mobile platforms as unique Games with individual IDs.  
    public string clientidIOS = string.Empty;
    //Game's ClientId for Web / Android. Both this and the clientIdIOS have to be the same unless you have different games to
    //handle mobile platforms as unique Games with individual IDs.
    public string clientIdWeb = string.Empty;
	//Container of the information.
	private GPGPlayerInfo playerInfo = new GPGPlayerInfo ();

    /// <summary>
    /// DELEGATES DECLARATION
    /// We need to declare delegates for anything we want the Java object,
    /// to be able to notify us! (AndroidJavaProxy will be used)
    /// </summary>
    public delegate void onSignInSucceededListener();
    /// <summary>
    /// Receivers raise these static events; an event with no handler attached is skipped. Being
    /// static, they are shared by every GPGManager instance.
    /// </summary>
    public static event onSignInSucceededListener SignInSucceeded;
    public delegate void onSignInFailedListener(string error);
    public static event onSignInFailedListener SignInFailed;
    public delegate void onSignOutCompleteListener();
    public static event onSignOutCompleteListener SignOutComplete;
    public delegate void onPlayerInfoReceivedListener(GPGPlayerInfo player);
    public static event onPlayerInfoReceivedListener PlayerInfoReceived;
    public delegate void onUpdateStateConflictReceivedListener(GPGCloudStateObject conflict, GPGCloudStateObject cloud);
    public static event onUpdateStateConflictReceivedListener UpdateStateConflict;
    public delegate void onStateLoadedListener(GPGCloudSaveStatus status, int key, string data);
    public static event onStateLoadedListener StateLoaded;
    public delegate void onStateLoadedFailedListener(GPGCloudSaveStatus status, int key, string data);
    public static event onStateLoadedFailedListener StateLoadedFailed;
    public delegate void onPeerDeclinedListener(int playersConnected);
    public static event onPeerDeclinedListener PeerDeclined;
    public delegate void onPeerLeftListener(int playersConnected);
    public static event onPeerLeftListener PeerLeft;
    public delegate void onPeersDisconnectedListener(int playersConnected);
    public static event onPeersDisconnectedListener PeersDisconnected;
    public delegate void onPeersConnectedListener(int playersConnected);
    public static event onPeersConnectedListener PeersConnected;
    public delegate void onRealTimeMessageReceivedListener(string sender, string message);
    public static event onRealTimeMessageReceivedListener RealTimeMessageReceived;
    public delegate void onRealTimeMessageSentListener(GPGRealTimeMessageStatus status,
                                                       string tokenId, string recipientParticipantId);
    public static event onRealTimeMessageSentListener RealTimeMessageSent;
    public delegate void onRoomJoinedOrCreatedListener();
    public static event onRoomJoinedOrCreatedListener RoomJoinedOrCreated;
    public delegate void onDisconnectedFromRoomListener();
    public static event onDisconnectedFromRoomListener DisconnectedFromRoom;
    public delegate void onLeftRoomListener();
    public static event onLeftRoomListener LeftRoom;
    public delegate void onRoomConnectedFailedListener(string error);
    public static event onRoomConnectedFailedListener RoomConnectedFailed;
    public delegate void onRoomCreatedFailedListener(string error);
    public static event onRoomCreatedFailedListener RoomCreatedFailed;
    public delegate void onJoinedRoomFailedListener(string error);
    public static event onJoinedRoomFailedListener JoinedRoomFailed;
    public delegate void onInvitationReceivedListener(string inviterName, string inviterParticipantId, string invitationId);
    public static event onInvitationReceivedListener InvitationReceived;
    public delegate void onWaitingRoomDismissedListener(bool hasCancelled);
    public static event onWaitingRoomDismissedListener WaitingRoomDismissed;
    public delegate void onTurnBasedMatchCanceledListener(GPGTurnBasedMatchStatus status, string matchId);
    public static event onTurnBasedMatchCanceledListener TurnBasedMatchCanceled;
    public delegate void onTurnBasedMatchInitiatedListener(GPGTurnBasedMatchStatus status, GPGTurnBasedMatch match);
    public static event onTurnBasedMatchInitiatedListener TurnBasedMatchInitiated;
    public delegate void onTurnBasedMatchLeftListener(GPGTurnBasedMatchStatus status, GPGTurnBasedMatch match);
    public static event onTurnBasedMatchLeftListener TurnBasedMatchLeft;
    public delegate void onTurnBasedMatchUpdatedListener(GPGTurnBasedMatchStatus status, GPGTurnBasedMatch match);
    public static event onTurnBasedMatchUpdatedListener TurnBasedMatchUpdated;
    public delegate void onTurnBasedMatchReceivedListener(GPGTurnBasedMatch match);
    public static event onTurnBasedMatchReceivedListener TurnBasedMatchReceived;
    public delegate void onTurnBasedMatchRemovedListener(string matchId);
    public static event onTurnBasedMatchRemovedListener TurnBasedMatchRemoved;
    public delegate void onLookAtTurnBasedMatchesResponseListener(GPGTurnBasedMatch match);
    public static event onLookAtTurnBasedMatchesResponseListener LookAtTurnBasedMatchesResponse;
    public delegate void onTurnBasedMatchFoundOnConnectListener(GPGTurnBasedMatch match);
    public static event onTurnBasedMatchFoundOnConnectListener TurnBasedMatchFoundOnConnect;
    
	/// <summary>
	/// FUNCION: getContext.
	/// Returns the Android Object Context and stores it locally on the class.
	/// </summary>
	private AndroidJavaObject getContext(){
		// The current activity is looked up again on every call instead of reusing the cached
		// field. So each wrapper below invokes its method on whichever activity is current at that
		// moment. Each method name passed to Call must exist on that activity's Java class with
		// matching argument types.
		AndroidJavaClass playerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		context = playerClass.GetStatic<AndroidJavaObject>("currentActivity");
		return context;
	}
	/// <summary>
	/// FUNCION: ConnectToGooglePlayServices
	/// Launch the connection with the GooglePlayGames SDK.
	/// MUST BE CALLED BEFORE THE SIGN IN AND IN THE IRIGINAL ACTIVITY.
	/// </summary>
	public void ConnectToGooglePlayGames(){
		getContext().Call("Connect");
	}
	/// <summary>
	/// FUNCION: IsGooglePlayServicesAvailable
	/// Check it the GooglePlaySercices are available, when called returns
	/// an integer having on count the state from 0 to 18.
	/// </summary>
	public int IsGooglePlayServicesAvailable(){
		// The raw integer is returned unchanged. Unlike the status codes, it is not mapped to an
		// enum.
		return getContext ().Call<int> ("isGooglePlayServicesAvailable");
	}
	/// <summary>
	/// FUNCION: SignIn.
	/// Launch the Sign in flow to connect a player with out GooglePlay Services SDK.
	/// Is very important to put the entry of the scene where the stats and services
	/// should run on this method, if not some popus and messages can appear!!
	/// </summary>
	public void SignIn(){
		getContext ().Call ("SignIn");
	}
	/// <summary>
	/// FUNCION: SignOut
	/// Force a session close of the google user connected and close the connection
	/// the Google Play Games SDK established. It will imply a lost og connection
	/// with Google Plus services (no achievs, nor leaderboards can be managed) 
	/// </summary>
	public void SignOut(){
		getContext ().Call ("SignOut");
	}
	/// <summary>
	/// FUNCIÓN: isSignedIn
	/// Returns if the connection with our user is Connected or not.
	/// </summary>
	public bool IsSignedIn(){
		return getContext ().Call<bool> ("isSignedIn");
	}
	/// <summary>
	/// FUNCIÓN: IsConnected
	/// Just another function to check if we are connected with our user.
	/// IMPLEMENTED FOR GENERALIZATION OF PROPOSAL.
	/// </summary>
	/// <returns><c>true</c>Returns TRUE if the player is connect to Google PLAY Games</returns>
	public bool IsConnected(){
		return getContext ().Call<bool> ("isConnected");
	}
	/// <summary>
	/// FUNCIÓN: getPlayerDetails
	/// It returns a GPGPlayerInfo object, having the information about
	/// the Player retrieved by Google Play Games when connected. These
	/// info is NOT updated and is just the one gathered at the connection time.
	/// </summary>
	/// <returns>GPGPlayerInfo object (Name, ID and Timestamp)</returns>
	public GPGPlayerInfo getPlayerDetails(){
		// A default object is returned when the native side has no player, never null. Callers
		// must inspect the fields to detect that case.
		GPGPlayerInfo info = new GPGPlayerInfo ();
		AndroidJavaObject data = getContext ().Call<AndroidJavaObject> ("GetPlayerDetails");
		if (!EGPGUtils.IsNull (data)) {
			info.playerName = data.Call<string> ("getDisplayName");
			info.playerID = data.Call<string> ("getPlayerId");
			info.retrievedTimestamp = data.Call<long> ("getRetrievedTimestamp");
		}
		return info;
	}
    
    #region Achievements Handling
	/// <summary>
	/// FUNCIÓN: ShowAchievements
	/// This function displays the achievments native windows if the Google Play Games SDK is SignedIn and Connected.
	/// If we aren't signed but connected to Google Plus services, allowing the plugin to know the info of the player,
	/// Google+ Games and All the stats will be shown as it was a guest player.
	/// </summary>
	public void ShowAchievements(){
		getContext ().Call ("ShowAchievements");
	}
	/// <summary>
	/// FUNCTION: unlockAchievement.
	/// This function is the one in charge to unlock an achievement from our internal list.
	/// Easy to use, only requires the Achievement ID (written on Raw String format)to call
	/// the native code function responisble.
	/// </summary>
	/// <param name="a">The ID of the achievement to unlock.</param>
	public void UnlockAchievement(string a){
		getContext ().Call ("UnlockAchievement", a);
	}
	/// <summary>
	/// FUNCIÓN: incrementAchievement.
	/// This functions allows us to increment the progress bar of an incremental achievement.
	/// Is a sequential achievent unlocked when, its progress is MAXIUM.
	/// The function requires the ID of the achievement to increment and the steps to do until
	/// between the earlier progress level and the new one. (Old_progress+steps).
	/// </summary>
	/// <param name="a">The ID of the achievement to increment.</param>
	/// <param name="s">Number of steps the achievement should be increased.</param>
	public void IncrementAchievement(string a, int s){
		getContext ().Call ("IncrementAchievement", a, s);
	}
	/// <summary>
	/// FUNCIÓN: revealAchievement.
	/// This function should be called when, being near of unlocking one of the hiden achievements, its
	/// reveal or notify the player on the unlocked progress. The achievement should be set as hiden on
	/// setup in Google play games, if the Achievement is already shown, you don't need to call this function!
	/// </summary>
	/// <param name="a">The ID of the achievement to reveal.</param>
	public void RevealAchievement(string a){
		getContext ().Call ("RevealAchievement", a);
	}
    #endregion

    #region Leaderboards
	/// <summary>
	/// FUNCIÓN: ShowLeaderboards
	/// This function displays the Leaderboards native windows if the Google Play Games SDK
	/// is SignedIn and Connected.
	/// If we aren't signed but connected to Google Plus services, allowing the plugin to know
	/// the info of the player, Google+ Games and All the leadersboards lists will be shown.
	/// It shows the top 10 scorers of each leaderboard in addition to the player position
	/// score for each of them.
	/// </summary>
	public void ShowLeaderboards(){
		// The same Java method name as ShowLeaderboard is used, but with no argument. So the Java
		// class needs both a no-argument form and a one-string form.
		getContext ().Call ("ShowLeaderboard");
	}
	/// <summary>
	/// FUNCIÓN: ShowLeaderboard
	/// This function displays a specific Leaderboard if the SDK is SignedIn and Connected.
	/// If we aren't signed but connected to Google Plus services, allowing the plugin to know
	/// the info of the player, Google+ Games and All the leadersboards lists will be shown.
	/// It shows the top 10 scorers of each leaderboard in addition to the player position
	/// score for each of them.
	/// </summary>
	/// <param name="leaderboardID">ID of the Leaderboard to Show.</param>
	public void ShowLeaderboard(string leaderboardID){
		//Call Java Function to display one leaderboard from its ID
		getContext ().Call("ShowLeaderboard", leaderboardID);
	}
	/// <summary>
	/// FUNCIÓN: submitScore.
	/// This function is the one in charge to submit a score to a leaderboard from our internal list.
	/// Easy to use, only requires the Leaderboard ID and the int score(Rawstring format)to call
	/// the native code function responisble.
	/// </summary>
	/// <param name="l">THe ID of the leaderboard to modify.</param>
	/// <param name="s">New score to be registered on the leaderboard.</param>
	public void SubmitScore(string l, int s){
		// The score is sent as a Java int, so it is limited to the C# int range.
		getContext ().Call ("SubmitScore", l, s);
	}
    #endregion

    #region  Saved Games Cloud State API
	/// <summary>
	/// FUNCION: UpdateState.
	/// Update the data for any key. This method is added to a internal queue of updates, which are ran
	/// on a FIFO order. The callback will be notified if any, but be aware that if the game is exit before
	/// the queue is processed the changes may never been processed. It is important to note that changes
	/// may be combined from the last time you had a callback from this API, and then may be combined with
	/// your latest update(version=c). If the state data reaches a version that is greater that the current
	/// version, ot also invokes onStateResolved with the opper bound value.
	/// It updates the data on Google Cloud Platform game settings. WF limits will limit this maximum params
	/// size. It should share the State Data between deivces.
	/// The data long string (any String will do) is the given one in raw format, once is retrieved it may be
	/// change into a JSON object (as a String) o a given parser.
	/// Binary data is NOT Supported
	/// </summary>
	/// <param name="key">Key.</param>
	/// <param name="data">Data Iteratesd to keep.</param>
	public void UpdateState(int key, string data){
		// The key goes to Java as an int and the data as a string. Results come back later through
		// onStateLoaded, onStateLoadedFailed or onCloudUpdateStateConflict, not as a return value.
		getContext ().Call("UpdateState", key, data);
	}
	/// <summary>
	/// FUNCION: UpdateStateImmedeate.
	/// This function is the extended version of the one before it, but it DOES NOT use an internal queue for
	/// updates, it just try to do it in deafult mode. Is not a 'must', but if updates are to be done the use
	/// of the other one is heartily rcommended.
	/// </summary>
	/// <param name="key">Key.</param>
	/// <param name="data">Data.</param>
	public void UpdateStateImmediate(int key, string data){
		getContext ().Call("UpdateStateImmediate", key, data);
	}
	/// <summary>
	/// FUNCION: LoadState.
	/// Loads the data for a key from the given source by id. It should be called when the player position is
	/// reseted o a new is load.
	/// </summary>
	/// <param name="key">Key.</param>
	public void LoadState(int key){
		getContext ().Call ("LoadState", key);
	}

	/// <summary>
	/// Pass the object received as the cloud argument of UpdateStateConflict, with the chosen data
	/// placed in it. onCloudUpdateStateConflict fills currentStateVersion only on that object,
	/// never on the conflict one.
	/// </summary>
	public void ResolveConflict(GPGCloudStateObject resolveState){
		// Argument order is key, data, version and must match the Java signature exactly.
		getContext ().Call ("ResolveConflict", resolveState.key, resolveState.data, resolveState.currentStateVersion);
	}
    #endregion

    #region Real Time Messaging / Multiplayer
	/// <summary>
	/// FUNCION: InvitePlayersGame
	/// This function will send an invitation to other playes in order to create a multiplayer game,
	/// is a standard UI flow so GPGS SDK handles the invitation form and the possibility to send to
	/// all the avaible riends, or the automatitc invitations if allowed.
	/// </summary>
	/// <param name="min">Minimal numebr of Players in the room.</param>
	/// <param name="max">Maximal number of Players in the room.</param>
	/// <param name="allowAutomatch">Value determining if we want to send automatic invitations or not.</param>
	public void InvitePlayersGame(int min, int max, bool allowAutomatch = true){
		// min, max and the automatch flag are passed in this order to Java as int, int, boolean.
		getContext ().Call ("InvitePlayersGame", min, max, allowAutomatch);
	}
	/// <summary>
	/// FUNCION: ShowInvitationsInbox
	/// This function will open a native UI windows with the invitations recieved not responded yet.
	/// Is a simple UI flow where you can aceept or reject the requets.
	/// </summary>
	public void ShowInvitationsInbox(){
		getContext ().Call ("ShowInvitations");
	}
	/// <summary>
	/// FUNCION: StartQuickGame
	/// This function will manage the RoomUpdateListener, implemented internal on the Java Class,
	/// in order to carry on a drop-in game or random room creation flow with a user (we still
	/// looking for ppl, launch AutoMatching flow), this function contains an UI flow, Google Play
	/// Games has implemented internally for us.
	/// </summary>
	/// <param name="min">Minimal numebr of Players in the room.</param>
	/// <param name="max">Maximal number of Players in the room.</param>
	/// <param name="mask">Mask used to contruct the RoomConfig on Java.</param>
	public void StartQuickGame(int min, int max, long mask = 0){
		// The mask goes to Java as a long. With the default of 0, no mask value is passed beyond
		// zero.
		getContext ().Call ("StartQuickGame", min, max, mask);
	}
	/// <summary>
	/// FUNCION: DismissWaitingRoom
	/// This function, will close a native, UI flow windows for waiting ROOMs.
	/// It may be useful when creating a Multiplayer game with invitations or
	/// automatching connections.
	/// OnDisconect, OnLeftRoom and others handles this event.
	/// </summary>
	public void DismissWaitingRoom(){
		getContext ().Call ("DismissWaitingRoom");
	}
	/// <summary>
	/// FUNCION: GetParticipantIDs
	/// This function, will return the list of all ParticipantIds
	/// in the game. You are able to know the actual players in
	/// the game and, with the ParticipantId the Player ID, so
	/// send them private messages or invitations. It also let
	/// you know the people you joined with.
	/// </summary>
	public string[] GetParticipantIDs(){
		// The Java String array is converted to a C# string array on return.
		return getContext ().Call<string[]> ("GetParticipants");
	}
	/// <summary>
	/// FUNCION: GetOwnParticipantId
	/// This function, returns the participantId of the player itself.
	/// Useful in order to know if we have the lead of the room on host migration.
	/// </summary>
	public string GetOwnParticipantID(){
		return getContext ().Call<string> ("GetOwnParticipantID");
	}
	/// <summary>
	/// FUNCION: GetParticipant
	/// This function, according with the participantId returned by other methos above,
	/// wil return the GPGParticipant object, with the player id and also the status of it.
	/// Our own status wil always be "Connected", since we cannot invoke this, unless we are
	/// connected already. It will be usefull to know if other players have left the game
	/// or stopped being connected to it.
	/// </summary>
	/// <param name="participantId">Participant identifier.
	/// You can get the list from method#GetParticipantIDs
	/// </param>
	public GPGParticipant GetParticipant(string participantId){
		GPGParticipant p = new GPGParticipant ();
		AndroidJavaObject data = getContext ().Call<AndroidJavaObject> ("GetParticipant", participantId);
		// As with getPlayerDetails, a default participant, never null, is returned when the native
		// side finds no such id.
		if (!EGPGUtils.IsNull (data)) {
			p.isConnected = data.Call<bool> ("isConnectedToRoom");
			p.participantId = data.Call<string> ("getParticipantId");
			// Participant status uses the same integer table as turn-based participants.
			p.status = EGPGUtils.FromIntToGPGTurnBasedMatchParticipantStatus (data.Call<int> ("getStatus"));
			GPGPlayerInfo _pInfo = new GPGPlayerInfo ();
			AndroidJavaObject dataInfo = data.Call<AndroidJavaObject> ("getPlayer");
			// An automatch opponent whose identity is hidden has no player; its info stays empty.
			if (!EGPGUtils.IsNull (dataInfo)) {
				_pInfo.playerID = dataInfo.Call<string>("getPlayerId");
				_pInfo.playerName = dataInfo.Call<string>("getDisplayName");
				_pInfo.retrievedTimestamp = dataInfo.Call<long>("getRetrievedTimestamp");
			}
			p.playerInfo = _pInfo;
		}
		return p;
	}
	/// <summary>
	/// FUNCION: LeaveRoom
	/// Leave the current room and force the callback onLeftRoom after leaving the room.
	/// </summary>
	public void LeaveRoom(){
		getContext ().Call ("LeaveRoom");
	}
	/// <summary>
	/// FUNCION: SendUnreliableRealtimeMessage
	/// Send a message to all the participants on the network(room) as best effort, any
	/// message may be lost or delivered out of order. Maximum size of 1400 bytes.
	/// </summary>
	/// <param name="data">Message to the players.</param>
	public void SendUnreliableRealTimeMessageToAll(string data){
		getContext ().Call ("SendUnreliableRealTimeMessageToAll", data);
	}
	/// <summary>
	/// FUNCION: SendUnreliableRealtimeMessage
	/// Send a message to a player on the room (by id), as best effort, any
	/// message may be lost or delivered out of order. Maximum size of 1400 bytes.
	/// Do not send it to self player, will not work.
	/// </summary>
	/// <param name="data">Message to the player.</param>
	/// <param name="participantId">Participant identifier.</param>
	public void SendUnreliableRealTimeMessage(string data, string participantId){
		// The own id is fetched from native on every send, so the comparison uses the current
		// room's id. This is ordinal string equality. If both ids are null, the message is also
		// not sent.
		if (participantId == getContext().Call<string> ("GetOwnParticipantID")) {
			Debug.LogWarning("Cannot send Unreliable realtime message to self!");
			return;
		}
		// Argument order is data, then recipient, matching the Java method.
		getContext ().Call ("SendUnreliableRealTimeMessage", data, participantId);
	}
	/// <summary>
	/// FUNCION: SendReliableRealtimeMessage
	/// Send a message to a player on the room (by id), it is guaranteed to all peers.
	/// It also supports larger messages, bit at maximum 2MB.
	/// Do not send it to yourself, won't work.
	/// </summary>
	/// <param name="data">Message to send.</param>
	/// <param name="participantId">Participant identifier.
	/// You can get the list from method#GetParticipantIDs
	/// </param>
	public void SendReliableRealTimeMessage(string data, string participantId){
		// Same self check as the unreliable send, repeated because this path reaches a different
		// Java method.
		if (participantId == getContext().Call<string> ("GetOwnParticipantID")) {
			Debug.LogWarning("Cannot send reliable realtime message to self!");
			return;
		}
		// The Java method name is spelled "Realtime", not "RealTime" as in this C# name. The
		// string must match the Java side exactly.
		getContext ().Call ("SendReliableRealtimeMessage", data, participantId);
	}
	/// <summary>
	/// FUNCION: SendReliableRealtimeMessageToAll
	/// Send a message to all the participants on the network(room) as reliable, all peers shall get it.
	/// It also supports larger messages, bit at maximum 2MB.
	/// </summary>
	/// <param name="data">Data to sent to peers.</param>
	public void SendReliableRealTimeMessageToAll(string data){
		// Same "Realtime" spelling as the single-recipient reliable send.
		getContext ().Call ("SendReliableRealtimeMessageToAll", data);
	}
	/// <summary>
	/// FUNCION: AcceptInvitationToRoom
	/// Accepts a room invitation to join and hence, conduct a multiplayer game with
	/// more people. The invitationId is the one retrieved from the listener OnInvitationReceived.
	/// </summary>
	/// <param name="invitationId">Invitation identifier.
	/// Retrieved from the call onInvitationReceived</param>
	public void AcceptInvitationToRoom(string invitationId){
		getContext ().Call ("AcceptInvitationToRoom", invitationId);
	}
    #endregion

    #region TurnBased Games
	/// <summary>
	/// FUNCION: GetTurnBasedMatch.
	/// This function is called by the onTurnBase listeners in order to get the information of the match
	/// handled at that moment and returns the GPGTurnBasedMatch(C# class) by generating it from the
	/// Android Java object. BE CAREFUL! If the game already started if won't get the match.
	/// </summary>
	/// <returns>The turn based match.</returns>
	public GPGTurnBasedMatch GetTurnBasedMatch(){
		// Returns null when the native side holds no current match. Every turn-based receiver
		// below passes that null straight on to its event.
		AndroidJavaObject temp = getContext ().Call<AndroidJavaObject> ("GetTurnBasedMatch");
		if (EGPGUtils.IsNull (temp))
			return null;
		// The wrapper is built from the live Java object, so its contents reflect the match as it
		// was at this call.
		return new GPGTurnBasedMatch (temp);
		}
	/// <summary>
	/// FUNCION: CheckTurnBasedGames
	/// This function must be called when the player has been connected, in considerarion with multiplayer,
	/// when the app starts. It lets the SDK know that it find a new advesary to meet on he multiplayer.
	/// </summary>
	public void CheckTurnBasedGames(){
		getContext ().Call ("CheckTurnBasedGames");
	}
	/// <summary>
	/// FUNCION: StartTurnBasedMatch
	/// This function is used as the initator for multiplayer versus, with and invitation and user selction.
	/// </summary>
	/// <param name="minPlayers">Minimum number of players for the match.</param>
	/// <param name="maxPlayers">Max number of players for the match.</param>
	/// <param name="allowAutomatch">If set true, try to find random opponents (does not need android permissions).</param>
	public void StartTurnBasedMatch(int minPlayers, int maxPlayers, bool allowAutomatch = true){
		getContext ().Call ("StartTurnBasedMatch", minPlayers, maxPlayers, allowAutomatch);
	}
	/// <summary>
	/// FUNCION: QuickTurnBasedMatch
	/// This function is used as the initator for multiplayer versus with randon opponents.
	/// IT NEEDS the GET_ACCOUNTS permission from Android, be sure to have it on the manifest (+ internet!).
	/// </summary>
	/// <param name="minAutoPlayers">Minimum number of random players for the match.</param>
	/// <param name="maxAutoPlayers">Max number of random players for the match.</param>
	/// <param name="exlusiveBitMask">Exlusive bit mask.</param>
	public void QuickTurnBasedMatch(int minAutoPlayers, int maxAutoPlayers, long exlusiveBitMask = 0){
		getContext().Call("QuickTurnBasedMatch",minAutoPlayers,maxAutoPlayers,exlusiveBitMask);
	}
	/// <summary>
	/// FUNCION: CancelTurnBasedGame
	/// This function will cancel any match on multiplayer we are part off.
	/// If we are on a match, use this only if no one has accepted the request.
	/// If someone cahnge the state, the callback will be changed accordinlgy.
	/// </summary>
	public void CancelTurnBasedGame(){
		getContext ().Call ("CancelTurnBasedGame");
	}
	/// <summary>
	/// FUNCION: LeaveTurnBasedGame
	/// Abandon a game, when is your turn, setting the next player for you, otherwise this won't work.
	/// </summary>
	public void LeaveTurnBasedGame(){
		getContext ().Call ("LeaveTurnBasedGame");
	}
	/// <summary>
	/// FUNCION: LeaveTurnBasedGameInTurn
	/// Leaves a game selecting the next player in turn. Can be any of the players (multiplayer) in the list
	/// of participants(you should know the ID of the participant to let the match know it).
	/// </summary>
	/// <param name="nextParticipantId">Next participant identifier.
	/// You can get the list from method#GetParticipantIDs
	/// </param>
	public void LeaveTurnBasedGameInTurn(string nextParticipantId){
		getContext ().Call ("LeaveTurnBasedGameInTurn", nextParticipantId);
	}
	/// <summary>
	/// FUNCION: FinishTurnBasedGame
	/// Ends the game etting the state to over. No additional data is added to the game, no need to do so.
	/// </summary>
	public void FinishTurnBasedGame(){
		getContext ().Call ("FinishTurnBasedGame");
	}
	/// <summary>
	/// FUNCION: SendDataTurnBasedGame
	/// Send more data of the game to the participants in the game. It pass the internal functions data[].
	/// Limitations are set to 80Kb, even if this is 128Kb MAX specified by Google Play Games Services google.
	/// </summary>
	/// <param name="data">Binary or coded data of the game to be sent.</param>
	/// <param name="nextParticipantId">Next participant identifier.</param>
    public void SendDataTurnBasedGame(byte[] data, string nextParticipantId){
		// The byte array is passed to Java as a byte array and is not converted to a string.
		getContext ().Call ("SendDataTurnBasedGame", data, nextParticipantId);
	}
	/// <summary>
	/// FUNCION: RematchTurnBasedGame
	/// This function is the one called when "Re match" of a TurnBased game is called by the player.
	/// It LAUNCHES a new TurnBasedMatch, with both players as the original one had.
	/// </summary>
	public void RematchTurnBasedGame(){
		getContext().Call("RematchTurnBasedGame");
	}
    #endregion
    #region Receivers
    /// <summary>
    /// RECEIVERS FROM INTERNAL GOOGLE SERVER.
    /// These functions will manage all the service flow, can be catched and decoded on the NEXT PART
    /// of this module.
    /// </summary>
	/// <param name="name">Name of the player if Logged in.</param>
	public void onSignInSucceeded(string name){
		// Player details are read before any event fires, so PlayerInfoReceived handlers get fresh
		// data. PlayerInfoReceived is raised before SignInSucceeded. The name argument is not
		// used; the details come from native instead.
		playerInfo = getPlayerDetails ();
        PlayerInfoReceived?.Invoke(playerInfo);
        SignInSucceeded?.Invoke();
	}
	/// <summary>
	/// RECEIVER FUNCTION onSignInFailed. Called from the java when the sign in was failed.
	/// </summary>
	/// <param name="error">Error message.</param>
	public void onSignInFailed(string error){
		
		SignInFailed?.Invoke (error);
	}

	public void onSignOutComplete(string ignore){
		// Cached player info is reset to an empty object before SignOutComplete handlers run.
		playerInfo = new GPGPlayerInfo ();
		
		SignOutComplete?.Invoke ();
	}
	
	public void onStateLoaded(string m){
		// The message format is "status%key%data". For example, "0%3%hello" gives STATUS_OK, key
		// 3, data "hello". The data is all the text after the second '%', so it may hold '%' itself.
		// Fewer than three fields throws IndexOutOfRangeException, and a non-numeric status or key
		// throws FormatException.
		string[] response = m.Split (new char[] {'%'}, 3);
		GPGCloudSaveStatus status = EGPGUtils.FromIntToGPGCloudSaveStatus(int.Parse(response [0]));
		int key = int.Parse(response[1]);
		string data = response [2];
		StateLoaded?.Invoke (status, key, data);
	}

	public void onStateLoadedFailed(string message){
		// Same "status%key%data" layout and parsing rules as onStateLoaded.
		string[] response = message.Split (new char[] {'%'}, 3);
		GPGCloudSaveStatus status = EGPGUtils.FromIntToGPGCloudSaveStatus(int.Parse(response [0]));
		int key = int.Parse(response[1]);
		string data = response [2];
		StateLoadedFailed?.Invoke (status, key, data);
	}

	public void onCloudUpdateStateConflict(string m){
		// The message format is "conflictKey%conflictData%cloudKey%cloudData%version". For
		// example, "5%a%5%b%12" gives a conflict of key 5 with data "a", and a cloud of key 5 with
		// data "b" at version "12". The version stays a string and is only set on the cloud
		// object. Data containing '%' shifts every later field.
		string[] response = m.Split('%');
		GPGCloudStateObject conflict = new GPGCloudStateObject ();
		GPGCloudStateObject cloud = new GPGCloudStateObject ();
		conflict.key = int.Parse(response [0]);
		conflict.data = response [1];
		cloud.key = int.Parse (response [2]);
		cloud.data = response [3];
		cloud.currentStateVersion = response [4];
		UpdateStateConflict?.Invoke(conflict, cloud);
	}

	public void onRoomJoinedOrCreated(){
		RoomJoinedOrCreated?.Invoke ();
	}

	public void onPeerDeclined(string playersConnected){
		// The count arrives as a decimal string. An empty or non-numeric value throws
		// FormatException before the event fires.
		int players = int.Parse (playersConnected);
		PeerDeclined?.Invoke (players);
	}

	public void onPeerLeft(string playersConnected){
		// Same decimal-string count as onPeerDeclined.
		int players = int.Parse (playersConnected);
		PeerLeft?.Invoke (players);
	}

	public void onPeersDisconnected(string playersConnected){
		// Same decimal-string count as onPeerDeclined.
		int players = int.Parse (playersConnected);
		PeersDisconnected?.Invoke (players);
	}

	public void onDisconnectedFromRoom(string ignore){
		DisconnectedFromRoom?.Invoke ();
	}

	public void onLeftRoom(string ignore){
		LeftRoom?.Invoke ();
	}

	public void onRoomCreatedFailed(string error){
		RoomCreatedFailed?.Invoke (error);
	}

	public void onJoinedRoomFailed(string error){
		JoinedRoomFailed?.Invoke (error);
	}

	public void onRoomConnectedFailed(string error){
		RoomConnectedFailed?.Invoke (error);
	}

	public void onInvitationReceived(string m){
		// The message format is "inviterName%inviterParticipantId%invitationId". Pass the third
		// field to AcceptInvitationToRoom. A '%' in the inviter name shifts the ids into the wrong
		// fields.
		string[] response = m.Split ('%');
		string inviterName = response [0];
		string inviterParticipantId = response [1];
		string invitationId = response [2];
		InvitationReceived?.Invoke (inviterName, inviterParticipantId, invitationId);
	}

	public void onWaitingRoomDismissed(string message){
		// Only the exact string "1" means cancelled; any other value, including an empty one, is
		// false. The room is left before WaitingRoomDismissed fires, so handlers run with the
		// leave already requested.
		bool s = message == "1";
		if (s == true) { //It has been cancelled.
			LeaveRoom();
		} 
		WaitingRoomDismissed?.Invoke (s);
	}

	public void onPeersConnected(string playersConnected){
		// Same decimal-string count as onPeerDeclined.
		int players = int.Parse (playersConnected);
		PeersConnected?.Invoke (players);
	}

	public void onRealTimeMessageReceived(string data){
		// The message format is "senderId message", split at the first space. For example, "p7
		// hello world" gives sender "p7" and message "hello world". With no space, IndexOf returns
		// -1 and Substring throws ArgumentOutOfRangeException. Trim also strips leading and
		// trailing whitespace from the message text.
		int ipos = data.IndexOf (" ");
		string senderid = data.Substring (0, ipos).Trim ();
		string receiveddata = data.Substring (ipos+1).Trim ();
		RealTimeMessageReceived?.Invoke (senderid, receiveddata);
	}

	public void onRealTimeMessageSent(string message){
		// The message format is "status%tokenId%recipientParticipantId". The token and recipient
		// stay strings and are not parsed.
		string[] response = message.Split ('%');
		GPGRealTimeMessageStatus status = EGPGUtils.FromIntToGPGRealTimeMessageStatus (int.Parse (response [0]));
		RealTimeMessageSent?.Invoke (status, response [1], response[2]);
	}

	public void onTurnBasedMatchCanceled(string message){
		// The message format is "status%matchId". Only the status is converted; the match id is
		// passed through as is.
		string[] response = message.Split ('%');
		GPGTurnBasedMatchStatus status = EGPGUtils.FromIntToGPGTurnBasedMatchStatus (int.Parse (response [0]));
		TurnBasedMatchCanceled?.Invoke (status, response[1]);
	}

	public void onTurnBasedMatchInitiated(string status){
		// Only the status comes in the message. The match is fetched from native afterwards and
		// may be null.
		GPGTurnBasedMatchStatus st = EGPGUtils.FromIntToGPGTurnBasedMatchStatus (int.Parse (status));
		GPGTurnBasedMatch match = GetTurnBasedMatch ();
		TurnBasedMatchInitiated?.Invoke (st, match);
	}

	public void onTurnBasedMatchLeft(string status){
		GPGTurnBasedMatchStatus st = EGPGUtils.FromIntToGPGTurnBasedMatchStatus (int.Parse (status));
		// Same as onTurnBasedMatchInitiated: the match is read from native after parsing and may
		// be null.
		GPGTurnBasedMatch match = GetTurnBasedMatch();
		TurnBasedMatchLeft?.Invoke (st, match);
	}

	public void onTurnBasedMatchUpdated(string status){
		GPGTurnBasedMatchStatus st = EGPGUtils.FromIntToGPGTurnBasedMatchStatus (int.Parse (status));
		// Same as onTurnBasedMatchInitiated: the match is read from native after parsing and may
		// be null.
		GPGTurnBasedMatch match = GetTurnBasedMatch();
		TurnBasedMatchUpdated?.Invoke (st,match);
	}

	public void onTurnBasedMatchReceived(string dummy){
		// The argument is not used; the match comes from native and may be null.
		GPGTurnBasedMatch match = GetTurnBasedMatch();
		TurnBasedMatchReceived?.Invoke (match);
	}

	public void onTurnBasedMatchRemoved(string matchId){
		TurnBasedMatchRemoved?.Invoke (matchId);
	}

	public void onLookAtTurnBasedMatchesResponse(string dummy){
		// The argument is not used; the event receives whatever match native holds now, or null.
		LookAtTurnBasedMatchesResponse?.Invoke (GetTurnBasedMatch ());
	}

	public void onTurnBasedMatchFoundOnConnect(string dummy){
		// The argument is not used; the event receives whatever match native holds now, or null.
		TurnBasedMatchFoundOnConnect?.Invoke (GetTurnBasedMatch());
	}
	#endregion
}
