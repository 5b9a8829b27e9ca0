// Stand-in for Unity's Android player (com.unity3d.player.UnityPlayer): the current activity, and
// UnitySendMessage, which hands a message from the Java side to a GameObject.
using UnityEngine;

namespace com.unity3d.player {
	public class UnityPlayer {
		public static UnityPlayerActivity currentActivity = new UnityPlayerActivity();

		public static void UnitySendMessage(string gameObjectName, string methodName, string message){
			GameObject.Find(gameObjectName).SendMessage(methodName, message);
		}
	}
}
