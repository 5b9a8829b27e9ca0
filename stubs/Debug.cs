// Stand-in for Unity's UnityEngine.Debug: the log calls write to the console.
namespace UnityEngine {
	public static class Debug {
		public static void LogWarning(object message){
			System.Console.WriteLine(message);
		}
	}
}
