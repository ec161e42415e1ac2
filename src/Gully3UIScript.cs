/*
 * Runs a fifteen-match tournament screen. It listens on the messenger for a new-or-continue choice
 * and for status updates, and keeps a per-match status string and an opponent name for each match
 * in PlayerPrefs arrays. Each slot is redrawn from those stored arrays. A new game must write both
 * arrays before the redraw reads them.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gully3UIScript : MonoBehaviour
{
	string matchStatus;
	/// <summary>
	/// Buffer for the first fifteen downloaded team names, which become the opponent list.
	/// </summary>
	string[] tempTeams = new string[15];
	/// <summary>
	/// The three slot arrays and the name texts are parallel arrays indexed by match slot 0–14, and
	/// a slot shows at most one of lock, check or play.
	/// </summary>
	public GameObject[] lockSprites = new GameObject[15];
	public GameObject[] checkSprites = new GameObject[15];
	public GameObject[] playButtons = new GameObject[15];

	public Text[] opponentTeamNameText=new Text[15];

	void OnEnable()
	{
		Messenger.AddListener<string>(MessengerTerms.SELECTED_GULLY3_STATUS,tournamentStartHandler);
		Messenger.AddListener<string>(MessengerTerms.UPDATE_GULLY3_STATUS,unlockLockSprites);
		Messenger.MarkAsPermanent(MessengerTerms.UPDATE_GULLY3_STATUS);
		Messenger.MarkAsPermanent(MessengerTerms.SELECTED_GULLY3_STATUS);
	}

	void OnDisable()
	{
		Messenger.RemoveListener<string>(MessengerTerms.UPDATE_GULLY3_STATUS,unlockLockSprites);
		Messenger.RemoveListener<string> (MessengerTerms.SELECTED_GULLY3_STATUS,tournamentStartHandler);
	}
		
	/// <summary>
	/// Only the exact string "New" starts afresh; any other value, including an empty string,
	/// resumes from the stored arrays.
	/// </summary>
	void tournamentStartHandler(string arg1)
	{
		Debug.Log("TOURNAMENT UI");
		if(arg1=="New")
		{
			newGameClicked();
		}
		else
		{
			loadGame();
		}
	}

	void newGameClicked()
	{
		// The order matters: status and opponents are written first because unlockLockSprites
		// reads both back from PlayerPrefs.
		startSetup();
		setupTeams();
		unlockLockSprites();
	}

	void startSetup()
	{
		// Fifteen entries, one per slot: only the first match starts playable and the rest start
		// locked.
		string[] array={"unlocked","locked","locked","locked","locked","locked","locked","locked","locked","locked","locked","locked","locked","locked","locked"};
		PlayerPrefsX.SetStringArray(PlayerPrefTerms.GULLY3_MATCH_STATUS,array);
	}

	void setupTeams()
	{
		// Reads indices 0–14, so DOWNLOADED_TEAMS must hold at least fifteen names or the indexing
		// throws.
		for(int i=0;i<15;i++)
		{
			tempTeams[i] =PlayerPrefsX.GetStringArray(PlayerPrefTerms.DOWNLOADED_TEAMS)[i];
		}
		PlayerPrefsX.SetStringArray(PlayerPrefTerms.GULLY3_OPPONENTS,tempTeams);
	}

	void loadGame()
	{
		// Maps 1 to Type1 and 2 to Type2; any other value leaves currentTeamType as it was.
		if (MatchConstants.gully3TeamType == 1) {
			GameConstants.currentTeamType = TeamTypeEnum.Type1;
		} else if (MatchConstants.gully3TeamType == 2) {
			GameConstants.currentTeamType = TeamTypeEnum.Type2;
		}
		unlockLockSprites();
	}

	/// <summary>
	/// The optional parameter lets this serve both as a string listener for UPDATE_GULLY3_STATUS
	/// and as a direct call with no argument.
	/// </summary>
	void unlockLockSprites(string s = "")
	{
		OpponentTargetManager.getOpponentScore ();			
		// The current opponent is the stored entry at gully3MatchNumber, so match number 2 selects
		// the third name.
		MatchConstants.currentOpponentTeam =PlayerPrefsX.GetStringArray(PlayerPrefTerms.GULLY3_OPPONENTS)[MatchConstants.gully3MatchNumber];			
		
			for (int i = 0; i <15; i++)
			{
				matchStatus=PlayerPrefsX.GetStringArray(PlayerPrefTerms.GULLY3_MATCH_STATUS)[i];
				Debug.Log("LOGGG" +i+ MatchConstants.tournament2MatchNumber + matchStatus);
				opponentTeamNameText[i].text=PlayerPrefsX.GetStringArray(PlayerPrefTerms.GULLY3_OPPONENTS)[i];
				// A status other than these three leaves the slot's objects in their previous
				// state.
				if (matchStatus == "locked") {
					lockSprites[i].SetActive(true);
					checkSprites[i].SetActive(false);
					playButtons[i].SetActive(false);
				} else if (matchStatus == "unlocked") {
					lockSprites[i].SetActive(false);
					checkSprites[i].SetActive(false);
					playButtons[i].SetActive(true);
				} else if (matchStatus == "won") {
					lockSprites[i].SetActive(false);
					checkSprites[i].SetActive(true);
					playButtons[i].SetActive(false);
					}
				}
			
	}
}
