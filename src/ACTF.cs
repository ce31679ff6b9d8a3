/// <summary>
/// Returns TrueValue when Condition is true and FalseValue otherwise, for ushort values.
/// </summary>
public static class ACTF
{
	public static ushort __ACTF(bool Condition, ushort TrueValue, ushort FalseValue)
	{
		return Condition ? TrueValue : FalseValue;
	}
}
