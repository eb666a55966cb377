// Unity engine stand-in: Debug, writing to standard output.
namespace UnityEngine;

public class Debug {
	public static void Log (object message) {
		System.Console.WriteLine (message);
	}
}
