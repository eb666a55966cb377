/// <summary>
/// One static integer that survives scene loads; tests write it through the set command.
/// </summary>
public class Menu {
	public static int lvldistance;
}
