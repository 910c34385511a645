/// <summary>
/// The page Menu.Start reopens when coming back from a level.
/// </summary>
public enum Game_State_v { Menu, Mode, LevelSelection }
