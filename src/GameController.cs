/// <summary>
/// Game-wide state shared by the pages and levels; statics, so they survive scene loads.
/// </summary>
public class GameController
{
	public static int currentLevel=1;
	public static int score,bonusscore,totalscore,moneyavailable,leveltoload;
	/// <summary>
	/// Time taken on the level, in whole seconds.
	/// </summary>
	public static int timer;
	public static bool mute,gamePaused;
}
