/*
 * Checks that each EGPGUtils converter turns a Java status integer into the matching C# enum
 * member, and that a code with no case of its own becomes UNKNOWN. It also checks that IsNull
 * accepts both forms of a null Java object. Each theory row is one code and the member expected
 * for it.
 */
using UnityEngine;
using Xunit;

public class EGPGUtilsTests {

	/// <summary>
	/// The same integer means different things in different enums: 0 is STATUS_OK here but
	/// STATUS_NOT_INVITED_YET for participants, so each enum has its own converter.
	/// </summary>
	[Theory]
	[InlineData(0, GPGTurnBasedMatchStatus.STATUS_OK)]
	[InlineData(1, GPGTurnBasedMatchStatus.STATUS_INTERNAL_ERROR)]
	[InlineData(2, GPGTurnBasedMatchStatus.STATUS_CLIENT_RECONNECT_REQUIRED)]
	[InlineData(5, GPGTurnBasedMatchStatus.STATUS_NETWORK_ERROR_OPERATION_DEFERRED)]
	[InlineData(6001, GPGTurnBasedMatchStatus.STATUS_MULTIPLAYER_ERROR_NOT_TRUSTED_TESTER)]
	[InlineData(6003, GPGTurnBasedMatchStatus.STATUS_MULTIPLAYER_DISABLED)]
	[InlineData(6004, GPGTurnBasedMatchStatus.STATUS_MULTIPLAYER_ERROR_INVALID_OPERATION)]
	[InlineData(6501, GPGTurnBasedMatchStatus.STATUS_MATCH_ERROR_INACTIVE_MATCH)]
	[InlineData(6503, GPGTurnBasedMatchStatus.STATUS_MATCH_ERROR_OUT_OF_DATE_VERSION)]
	[InlineData(6505, GPGTurnBasedMatchStatus.STATUS_MATCH_ERROR_ALREADY_REMATCHED)]
	[InlineData(6507, GPGTurnBasedMatchStatus.STATUS_MATCH_ERROR_LOCALLY_MODIFIED)]
	[InlineData(7, GPGTurnBasedMatchStatus.UNKNOWN)]
	public void TurnBasedMatchStatus(int code, GPGTurnBasedMatchStatus expected){
		Assert.Equal(expected, EGPGUtils.FromIntToGPGTurnBasedMatchStatus(code));
	}

	[Theory]
	[InlineData(0, GPGMatchParticipantStatus.STATUS_NOT_INVITED_YET)]
	[InlineData(1, GPGMatchParticipantStatus.STATUS_INVITED)]
	[InlineData(2, GPGMatchParticipantStatus.STATUS_JOINED)]
	[InlineData(3, GPGMatchParticipantStatus.STATUS_DECLINED)]
	[InlineData(4, GPGMatchParticipantStatus.STATUS_LEFT)]
	[InlineData(5, GPGMatchParticipantStatus.STATUS_FINISHED)]
	[InlineData(6, GPGMatchParticipantStatus.STATUS_UNRESPONSIVE)]
	[InlineData(7, GPGMatchParticipantStatus.UNKNOWN)]
	public void ParticipantStatus(int code, GPGMatchParticipantStatus expected){
		Assert.Equal(expected, EGPGUtils.FromIntToGPGTurnBasedMatchParticipantStatus(code));
	}

	/// <summary>
	/// A plain cast would be wrong: Java 0 must give MATCH_STATUS_AUTO_MATCHING, yet
	/// (GPGTurnBasedMatchGameStatus)0 is UNKNOWN, and Java 4 must give MATCH_STATUS_CANCELED where
	/// the cast gives MATCH_STATUS_COMPLETE.
	/// </summary>
	[Theory]
	[InlineData(0, GPGTurnBasedMatchGameStatus.MATCH_STATUS_AUTO_MATCHING)]
	[InlineData(1, GPGTurnBasedMatchGameStatus.MATCH_STATUS_ACTIVE)]
	[InlineData(2, GPGTurnBasedMatchGameStatus.MATCH_STATUS_COMPLETE)]
	[InlineData(3, GPGTurnBasedMatchGameStatus.MATCH_STATUS_EXPIRED)]
	[InlineData(4, GPGTurnBasedMatchGameStatus.MATCH_STATUS_CANCELED)]
	[InlineData(5, GPGTurnBasedMatchGameStatus.UNKNOWN)]
	public void MatchGameStatus(int code, GPGTurnBasedMatchGameStatus expected){
		Assert.Equal(expected, EGPGUtils.FromIntToGPGTurnBasedMatchGameStatus(code));
	}

	/// <summary>
	/// The last row uses a negative code, -1, which must also fall to UNKNOWN.
	/// </summary>
	[Theory]
	[InlineData(0, GPGTurnBasedMatchGameTurnStatus.MATCH_TURN_STATUS_INVITED)]
	[InlineData(1, GPGTurnBasedMatchGameTurnStatus.MATCH_TURN_STATUS_MY_TURN)]
	[InlineData(2, GPGTurnBasedMatchGameTurnStatus.MATCH_TURN_STATUS_THEIR_TURN)]
	[InlineData(3, GPGTurnBasedMatchGameTurnStatus.MATCH_TURN_STATUS_COMPLETE)]
	[InlineData(-1, GPGTurnBasedMatchGameTurnStatus.UNKNOWN)]
	public void MatchGameTurnStatus(int code, GPGTurnBasedMatchGameTurnStatus expected){
		Assert.Equal(expected, EGPGUtils.FromIntToGPGTurnBasedMatchGameTurnStatus(code));
	}

	/// <summary>
	/// 7002 lies between the mapped codes 7001 and 7004 and is expected as UNKNOWN, so a code
	/// inside the range of mapped ones still needs a case of its own.
	/// </summary>
	[Theory]
	[InlineData(0, GPGRealTimeMessageStatus.STATUS_OK)]
	[InlineData(7001, GPGRealTimeMessageStatus.STATUS_REAL_TIME_MESSAGE_SEND_FAILED)]
	[InlineData(7004, GPGRealTimeMessageStatus.STATUS_REAL_TIME_ROOM_NOT_JOINED)]
	[InlineData(7002, GPGRealTimeMessageStatus.UNKNOWN)]
	public void RealTimeMessageStatus(int code, GPGRealTimeMessageStatus expected){
		Assert.Equal(expected, EGPGUtils.FromIntToGPGRealTimeMessageStatus(code));
	}

	/// <summary>
	/// Codes 3 and 4 are the two network errors, STALE_DATA and then NO_DATA; 2001, just below the
	/// 2002 of KEY_NOT_FOUND, expects UNKNOWN.
	/// </summary>
	[Theory]
	[InlineData(0, GPGCloudSaveStatus.STATUS_OK)]
	[InlineData(1, GPGCloudSaveStatus.STATUS_INTERNAL_ERROR)]
	[InlineData(2, GPGCloudSaveStatus.STATUS_CLIENT_RECONNECT_REQUIRED)]
	[InlineData(3, GPGCloudSaveStatus.STATUS_NETWORK_ERROR_STALE_DATA)]
	[InlineData(4, GPGCloudSaveStatus.STATUS_NETWORK_ERROR_NO_DATA)]
	[InlineData(2002, GPGCloudSaveStatus.STATUS_STATE_KEY_NOT_FOUND)]
	[InlineData(2003, GPGCloudSaveStatus.STATUS_STATE_KEY_LIMIT_EXCEEDED)]
	[InlineData(2001, GPGCloudSaveStatus.UNKNOWN)]
	public void CloudSaveStatus(int code, GPGCloudSaveStatus expected){
		Assert.Equal(expected, EGPGUtils.FromIntToGPGCloudSaveStatus(code));
	}

	/// <summary>
	/// The second call wraps a Java null, for which the stub's GetRawObject gives IntPtr.Zero, so
	/// both a missing wrapper and an empty one must count as null.
	/// </summary>
	[Fact]
	public void IsNullOnANullWrapperAndOnAWrapperOfAJavaNull(){
		Assert.True(EGPGUtils.IsNull(null));
		Assert.True(EGPGUtils.IsNull(new AndroidJavaObject(null)));
	}
}
