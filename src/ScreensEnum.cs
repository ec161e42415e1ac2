/// <summary>
/// Two screens; BackBtnHandler.currentScreen starts at SelectModeScreen, the zero value.
/// </summary>
public enum ScreensEnum
{
	SelectModeScreen,
	TournamentMainScreen
}
