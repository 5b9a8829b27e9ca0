/// <summary>
/// ENUMS: the C# side of the native status constants.
/// EGPGUtils converts the Java integers into these members, so they carry
/// no explicit values and C# never relies on the Java numbering.
/// </summary>
public enum GPGTurnBasedMatchStatus {
	UNKNOWN,
	STATUS_OK,
	STATUS_CLIENT_RECONNECT_REQUIRED,
	STATUS_INTERNAL_ERROR,
	STATUS_MATCH_ERROR_LOCALLY_MODIFIED,
	STATUS_MULTIPLAYER_DISABLED,
	STATUS_MULTIPLAYER_ERROR_INVALID_OPERATION,
	STATUS_NETWORK_ERROR_OPERATION_DEFERRED,
	STATUS_MATCH_ERROR_ALREADY_REMATCHED,
	STATUS_MULTIPLAYER_ERROR_NOT_TRUSTED_TESTER,
	STATUS_MATCH_ERROR_INACTIVE_MATCH,
	STATUS_MATCH_ERROR_OUT_OF_DATE_VERSION
}

/// <summary>
/// ENUM: GPGMatchParticipantStatus. Status of a participant, in a room or a turn based match.
/// </summary>
public enum GPGMatchParticipantStatus {
	UNKNOWN,
	STATUS_DECLINED,
	STATUS_INVITED,
	STATUS_JOINED,
	STATUS_LEFT,
	STATUS_NOT_INVITED_YET,
	STATUS_FINISHED,
	STATUS_UNRESPONSIVE
}

/// <summary>
/// ENUM: GPGTurnBasedMatchGameStatus. Status of a turn based match.
/// </summary>
public enum GPGTurnBasedMatchGameStatus {
	UNKNOWN,
	MATCH_STATUS_ACTIVE,
	MATCH_STATUS_AUTO_MATCHING,
	MATCH_STATUS_CANCELED,
	MATCH_STATUS_COMPLETE,
	MATCH_STATUS_EXPIRED
}

/// <summary>
/// ENUM: GPGTurnBasedMatchGameTurnStatus. Whose turn it is in a turn based match.
/// </summary>
public enum GPGTurnBasedMatchGameTurnStatus {
	UNKNOWN,
	MATCH_TURN_STATUS_COMPLETE,
	MATCH_TURN_STATUS_INVITED,
	MATCH_TURN_STATUS_MY_TURN,
	MATCH_TURN_STATUS_THEIR_TURN
}

/// <summary>
/// ENUM: GPGRealTimeMessageStatus. Sent status of a real time message.
/// </summary>
public enum GPGRealTimeMessageStatus {
	UNKNOWN,
	STATUS_REAL_TIME_MESSAGE_SEND_FAILED,
	STATUS_OK,
	STATUS_REAL_TIME_ROOM_NOT_JOINED
}

/// <summary>
/// ENUM: GPGCloudSaveStatus. Result of a Cloud Save operation.
/// </summary>
public enum GPGCloudSaveStatus {
	UNKNOWN,
	STATUS_CLIENT_RECONNECT_REQUIRED,
	STATUS_OK,
	STATUS_INTERNAL_ERROR,
	STATUS_NETWORK_ERROR_NO_DATA,
	STATUS_NETWORK_ERROR_STALE_DATA,
	STATUS_STATE_KEY_LIMIT_EXCEEDED,
	STATUS_STATE_KEY_NOT_FOUND
}
