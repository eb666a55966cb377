/// <summary>
/// Holds one static flag, shared for the whole process, with no behaviour of its own.
/// </summary>
public class BodyTriggerCs {
	public static bool EditorlevelComplete;
}
