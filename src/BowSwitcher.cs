/// <summary>
/// The equipped bow, 1 to 6; bow 1 is always owned.
/// </summary>
public class BowSwitcher
{
	public static int currentBow=1;
}
