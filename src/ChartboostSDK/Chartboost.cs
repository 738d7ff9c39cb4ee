namespace ChartboostSDK
{
	/// <summary>
	/// Describes a click error.
	/// </summary>
	public enum CBClickError
	{
		/// <summary>
		/// URI is invalid.
		/// </summary>
		UriInvalid,
		/// <summary>
		/// URI is unrecognized.
		/// </summary>
		UriUnrecognized,
		/// <summary>
		/// Age gate failure.
		/// </summary>
		AgeGateFailure,
		/// <summary>
		/// Internal error.
		/// </summary>
		Internal
	}

	/// <summary>
	/// Used for level completion tracking.
	/// </summary>
	public enum CBLevelType
	{
		// integer value for the highest level reached.
		// Use if your game does not have discrete identifiers for the levels and does not support return to previous levels.
		HIGHEST_LEVEL_REACHED = 1,
		
		// unique identifier of type string for the current area.
		// Use if your game does not have a level and/or character progression system but does have distinct areas, and always start from the first area in the game.
		CURRENT_AREA,	
		
		// unique identifier of type string for the character level in a game. 
		// Use if your game does not have discrete identifiers for the levels.
		CHARACTER_LEVEL, 
		
		// for other sequential levels. Use if your game has discrete identifiers for the levels.
		OTHER_SEQUENTIAL, 
		
		// for other non-sequential types.
		OTHER_NONSEQUENTIAL	
	}
	
	/// <summary>
	/// This setting is used only on ios, chartboost was having trouble with calculating the window insets in some cases,
	/// if you are having a problem with ios 7 window offsets set this to Ignore.
	/// </summary>
	public enum CBStatusBarBehavior
	{
		/// <summary>
		/// Ignore the bar.
		/// </summary>
		Ignore,
		/// <summary>
		/// Respect the bar though not the buttons.
		/// </summary>
		RespectButtons,
		/// <summary>
		/// Respect the bar.
		/// </summary>
		Respect
	}
}
