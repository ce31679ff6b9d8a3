/// <summary>
/// Detects rising edges: each __R_TRIG call sets Q true only when CLK is true and was false on the
/// previous call, which M remembers.
/// </summary>
public class R_TRIG
{
	public bool CLK;

	public bool M;

	public bool Q;

	public void __coldstart()
	{
		CLK = false;
		M = false;
		Q = false;
	}

	public void __R_TRIG()
	{
		Q = CLK && !M;
		M = CLK;
	}
}
