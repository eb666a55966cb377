/// <summary>
/// Two static values that persist across scenes; the set command writes them by name.
/// </summary>
public class Leveltarget {
	public static int roundedRestSeconds;
	public static bool isreset;
}
