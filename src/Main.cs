/// <summary>
/// Holds one public static boolean field, initialised to true and not read-only.
/// </summary>
public class Main
{
	public static bool __CONST_BOOL_1 = true;
}
