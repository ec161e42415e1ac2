/// <summary>
/// The game's state shared by every screen: the mode and team being played, the player, sound,
/// pause and the equipment in use.
/// </summary>
public class GameConstants {

	public enum GameModes
	{
		TournamentMode,
		GullyKaRajaMode,
		IPLMode
	}

	public static TeamTypeEnum currentTeamType;
	public static ModesEnum currentMode;
	public static GameModes currentParentMode;
	public static int matchesPlayed;
	public static bool isTutorialAtFirstGameplay;
	public static bool isPaused;
	public static bool soundsEnabled = true;
	public static bool isURLOpened;

	public static string PNSRegistrationID = string.Empty;
	public static string MyPlayerID = string.Empty;
	public static string myName = string.Empty;
	public static string MyEmailID = string.Empty;
	public static bool EmailDataSent;

	public static int SpinCount;

	public static CharacterEnum[] batsmenOrderTeam01 = {CharacterEnum.Boy01, CharacterEnum.Boy02, CharacterEnum.Boy03, CharacterEnum.Boy04, CharacterEnum.Boy05};
	public static CharacterEnum[] batsmenOrderTeam02 = {CharacterEnum.Boy01, CharacterEnum.Boy02, CharacterEnum.Boy03, CharacterEnum.Girl01};

	public static BatVariations currentUsedBat;
	public static BallVariations currentUsedBall;
	public static StumpVariations CurrentUsedStumps;

	public static string MOPUB_ANDROID_PHONE_INTER_ID = "phone-interstitial";
	public static string MOPUB_ANDROID_TAB_INTER_ID = "tablet-interstitial";
	public static string More_Games_Link = "https://more-games.example/";

	/// <summary>
	/// Tells the player through the game's popup that there is no connection.
	/// </summary>
	public static void NoNetworkAvailable ()
	{
		Messenger.Broadcast<string,int> (MessengerTerms.SHOW_POPUP, "noNetwork", 0);
	}
}
