using UnityEngine;

/// <summary>
/// CLASS: EGPGUtils
/// This class will help you to convert the CONSTANTS
/// on the Native library into Enums readable from C#
/// We will create a C# Template For every object
/// existing on the constant definition
/// (This is useful to NOT RELY on the java constants integers
///  because it could leave to error later on, if the android version changes
///  the constants numbering)
/// </summary>
public class EGPGUtils {

    /// <summary>
    /// FUNCION: IsNull.
    /// Check if an Android Java Object pointer is null or not
    /// </summary>
    public static bool IsNull( AndroidJavaObject obj ){
        // A C# wrapper can exist while the Java reference it holds is null, so both checks are
        // needed. A wrapper whose raw pointer is zero counts as null.
        return obj == null || obj.GetRawObject() == System.IntPtr.Zero;
    }

    /// <summary>
    /// FUNCION: FromIntToGPGTurnBasedMatchStatus
    /// Converts an integer, defining the game match status, to an enum
    /// </summary>
    public static GPGTurnBasedMatchStatus FromIntToGPGTurnBasedMatchStatus(int st) {
        // Case order does not matter. Each native code maps to one enum member, and any code not
        // listed becomes UNKNOWN instead of throwing. For example, 6507 gives
        // STATUS_MATCH_ERROR_LOCALLY_MODIFIED and 7 gives UNKNOWN.
        switch(st) {
            case 0: //TurnBasedMultiplayerStatusCodes.STATUS_OK:
                return GPGTurnBasedMatchStatus.STATUS_OK;
            case 2: //TurnBasedMultiplayerStatusCodes.STATUS_CLIENT_RECONNECT_REQUIRED:
                return GPGTurnBasedMatchStatus.STATUS_CLIENT_RECONNECT_REQUIRED;
            case 1: //TurnBasedMultiplayerStatusCodes.STATUS_INTERNAL_ERROR:
                return GPGTurnBasedMatchStatus.STATUS_INTERNAL_ERROR;
            case 6507: //TurnBasedMultiplayerStatusCodes.STATUS_MATCH_ERROR_LOCALLY_MODIFIED:
                return GPGTurnBasedMatchStatus.STATUS_MATCH_ERROR_LOCALLY_MODIFIED;
            case 6003: //TurnBasedMultiplayerStatusCodes.STATUS_MULTIPLAYER_DISABLED:
                return GPGTurnBasedMatchStatus.STATUS_MULTIPLAYER_DISABLED;
            case 6004: //TurnBasedMultiplayerStatusCodes.STATUS_MULTIPLAYER_ERROR_INVALID_OPERATION:
                return GPGTurnBasedMatchStatus.STATUS_MULTIPLAYER_ERROR_INVALID_OPERATION;
            case 5: //TurnBasedMultiplayerStatusCodes.STATUS_NETWORK_ERROR_OPERATION_DEFERRED:
                return GPGTurnBasedMatchStatus.STATUS_NETWORK_ERROR_OPERATION_DEFERRED;
            case 6505: //TurnBasedMultiplayerStatusCodes.STATUS_MATCH_ERROR_ALREADY_REMATCHED:
                return GPGTurnBasedMatchStatus.STATUS_MATCH_ERROR_ALREADY_REMATCHED;
            case 6001: //TurnBasedMultiplayerStatusCodes.STATUS_MULTIPLAYER_ERROR_NOT_TRUSTED_TESTER:
                return GPGTurnBasedMatchStatus.STATUS_MULTIPLAYER_ERROR_NOT_TRUSTED_TESTER;
            case 6501: //TurnBasedMultiplayerStatusCodes.STATUS_MATCH_ERROR_INACTIVE_MATCH:
                return GPGTurnBasedMatchStatus.STATUS_MATCH_ERROR_INACTIVE_MATCH;
            case 6503: //TurnBasedMultiplayerStatusCodes.STATUS_MATCH_ERROR_OUT_OF_DATE_VERSION:
                return GPGTurnBasedMatchStatus.STATUS_MATCH_ERROR_OUT_OF_DATE_VERSION;
            default:
                return GPGTurnBasedMatchStatus.UNKNOWN;
        }
    }

    /// <summary>
    /// FUNCION: FromIntToGPGTurnBasedMatchParticipantStatus
    /// Converts an integer, defining the participant status in the match, to an enum
    /// </summary>
    public static GPGMatchParticipantStatus FromIntToGPGTurnBasedMatchParticipantStatus(int st) {
        // GetParticipant also uses this converter for real-time room participants, not only for
        // turn-based matches. So a new participant code must be added here for both.
        switch(st) {
            case 3: //Participant.STATUS_DECLINED:
                return GPGMatchParticipantStatus.STATUS_DECLINED;
            case 1: //Participant.STATUS_INVITED:
                return GPGMatchParticipantStatus.STATUS_INVITED;
            case 2: //Participant.STATUS_JOINED:
                return GPGMatchParticipantStatus.STATUS_JOINED;
            case 4: //Participant.STATUS_LEFT:
                return GPGMatchParticipantStatus.STATUS_LEFT;
            case 0: //Participant.STATUS_NOT_INVITED_YET:
                return GPGMatchParticipantStatus.STATUS_NOT_INVITED_YET;
            case 5: //Participant.STATUS_FINISHED:
                return GPGMatchParticipantStatus.STATUS_FINISHED;
            case 6: //Participant.STATUS_UNRESPONSIVE:
                return GPGMatchParticipantStatus.STATUS_UNRESPONSIVE;
            default:
                return GPGMatchParticipantStatus.UNKNOWN;
        }
    }

    /// <summary>
    /// FUNCION: FromIntToGPGTurnBasedMatchGameStatus
    /// Converts an integer, defining the match status, to an enum
    /// </summary>
    public static GPGTurnBasedMatchGameStatus FromIntToGPGTurnBasedMatchGameStatus(int st) {
        // These integers overlap with the turn status codes below but mean different things. Here
        // 0 is AUTO_MATCHING, while in the turn converter 0 is INVITED. Passing a value to the
        // wrong converter gives a valid but wrong enum, not UNKNOWN.
        switch(st) {
            case 1: //TurnBasedMatch.MATCH_STATUS_ACTIVE:
                return GPGTurnBasedMatchGameStatus.MATCH_STATUS_ACTIVE;
            case 0: //TurnBasedMatch.MATCH_STATUS_AUTO_MATCHING:
                return GPGTurnBasedMatchGameStatus.MATCH_STATUS_AUTO_MATCHING;
            case 4: //TurnBasedMatch.MATCH_STATUS_CANCELED:
                return GPGTurnBasedMatchGameStatus.MATCH_STATUS_CANCELED;
            case 2: //TurnBasedMatch.MATCH_STATUS_COMPLETE:
                return GPGTurnBasedMatchGameStatus.MATCH_STATUS_COMPLETE;
            case 3: //TurnBasedMatch.MATCH_STATUS_EXPIRED:
                return GPGTurnBasedMatchGameStatus.MATCH_STATUS_EXPIRED;
            default:
                return GPGTurnBasedMatchGameStatus.UNKNOWN;
        }
    }

    /// <summary>
    /// FUNCION: FromIntToGPGTurnBasedMatchGameTurnStatus
    /// Converts an integer, defining the turn game status, to an enum
    /// </summary>
    public static GPGTurnBasedMatchGameTurnStatus FromIntToGPGTurnBasedMatchGameTurnStatus(int st) {
        // 0 to 3 are the only recognised turn states. Any other value, including a negative one,
        // becomes UNKNOWN.
        switch(st) {
            case 3: //TurnBasedMatch.MATCH_TURN_STATUS_COMPLETE:
                return GPGTurnBasedMatchGameTurnStatus.MATCH_TURN_STATUS_COMPLETE;
            case 0: //TurnBasedMatch.MATCH_TURN_STATUS_INVITED:
                return GPGTurnBasedMatchGameTurnStatus.MATCH_TURN_STATUS_INVITED;
            case 1: //TurnBasedMatch.MATCH_TURN_STATUS_MY_TURN:
                return GPGTurnBasedMatchGameTurnStatus.MATCH_TURN_STATUS_MY_TURN;
            case 2: //TurnBasedMatch.MATCH_TURN_STATUS_THEIR_TURN:
                return GPGTurnBasedMatchGameTurnStatus.MATCH_TURN_STATUS_THEIR_TURN;
            default:
                return GPGTurnBasedMatchGameTurnStatus.UNKNOWN;
        }
    }

    /// <summary>
    /// FUNCION: FromIntToGPGRealTimeMessageStatus
    /// Convert an integer, configured from Java, into an enum to handle real time messages sent.
    /// Usefull when notifing to the player, the sent status of the message
    /// </summary>
    public static GPGRealTimeMessageStatus FromIntToGPGRealTimeMessageStatus(int st) {
        // Only these three codes are recognised. Every other result the Java side reports,
        // including other send failures, arrives as UNKNOWN. So a test for STATUS_OK alone is the
        // only way to tell success.
        switch(st) {
            case 7001: //GamesClientStatusCodes.STATUS_REAL_TIME_MESSAGE_SEND_FAILED:
                return GPGRealTimeMessageStatus.STATUS_REAL_TIME_MESSAGE_SEND_FAILED;
            case 0: //GamesClientStatusCodes.STATUS_OK:
                return GPGRealTimeMessageStatus.STATUS_OK;
            case 7004: //GamesClientStatusCodes.STATUS_REAL_TIME_ROOM_NOT_JOINED:
                return GPGRealTimeMessageStatus.STATUS_REAL_TIME_ROOM_NOT_JOINED;
            default:
                return GPGRealTimeMessageStatus.UNKNOWN;
        }
    }

    /// <summary>
    /// FUNCION: FromIntToGPGCloudSaveStatus
    /// Convert an integer, configured from Java, into an enum to handle Cloud Save operations
    /// </summary>
    public static GPGCloudSaveStatus FromIntToGPGCloudSaveStatus(int st) {
        // 0, 1 and 2 mean the same here as in the turn-based status converter. The 2000 range is
        // specific to state keys: 2002 is a missing key and 2003 is the key limit.
        switch(st) {
            case 2: //CloudSaveStatusCodes.STATUS_CLIENT_RECONNECT_REQUIRED:
                return GPGCloudSaveStatus.STATUS_CLIENT_RECONNECT_REQUIRED;
            case 0: //CloudSaveStatusCodes.STATUS_OK:
                return GPGCloudSaveStatus.STATUS_OK;
            case 1: //CloudSaveStatusCodes.STATUS_INTERNAL_ERROR:
                return GPGCloudSaveStatus.STATUS_INTERNAL_ERROR;
            case 4: //CloudSaveStatusCodes.STATUS_NETWORK_ERROR_NO_DATA:
                return GPGCloudSaveStatus.STATUS_NETWORK_ERROR_NO_DATA;
            case 3: //CloudSaveStatusCodes.STATUS_NETWORK_ERROR_STALE_DATA:
                return GPGCloudSaveStatus.STATUS_NETWORK_ERROR_STALE_DATA;
            case 2003: //CloudSaveStatusCodes.STATUS_STATE_KEY_LIMIT_EXCEEDED:
                return GPGCloudSaveStatus.STATUS_STATE_KEY_LIMIT_EXCEEDED;
            case 2002: //CloudSaveStatusCodes.STATUS_STATE_KEY_NOT_FOUND:
                return GPGCloudSaveStatus.STATUS_STATE_KEY_NOT_FOUND;
            default:
                return GPGCloudSaveStatus.UNKNOWN;
        }
    }
}
