/// <summary>
/// Screens or phases of the game, numbered from 1 upward with MENU first.
/// </summary>
public enum GameState
{
    MENU = 1,
    GAME_PLAY,
    LEVEL_COMPLETE,
    LEVEL_FAIL,
    SETTINGS,
    STORE_PAGE,
    LEVEL_SELECTION,
    OTHERS,
};
