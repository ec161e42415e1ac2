/*
 * Drives the fifteen-slot opponent ladder for the first gully tournament through two Messenger
 * events. A "New" selection stores a status array with only slot 0 unlocked and copies downloaded
 * teams 15–29 into the stored opponent list, then refreshes the slots. Any other selection
 * restores only the team type and refreshes. Refreshing reads both stored arrays from
 * PlayerPrefsX, sets the current opponent from gully1MatchNumber, and shows a lock, check or play
 * object for each slot.
 */
using UnityEngine;
using UnityEngine.UI;


public class Gully1UIScript : MonoBehaviour
{
	private string matchStatus;
	/// <summary>
	/// Scratch buffer for setupTeams; its length of 15 must match the slot arrays below.
	/// </summary>
	private string[] tempTeams = new string[15];
	public GameObject[] lockSprites = new GameObject[15];
	public GameObject[] checkSprites = new GameObject[15];
	public GameObject[] playButtons = new GameObject[15];
	public Text[] opponentTeamNameText = new Text[15];
	void OnEnable ()
	{ 
		
		Messenger.AddListener<string> (MessengerTerms.SELECTED_GULLY1_STATUS, tournamentStartHandler);
		Messenger.AddListener<string> (MessengerTerms.UPDATE_GULLY1_STATUS, unlockLockSprites);
		Messenger.MarkAsPermanent (MessengerTerms.SELECTED_GULLY1_STATUS);
		Messenger.MarkAsPermanent (MessengerTerms.UPDATE_GULLY1_STATUS);
		
	}
	void OnDisable ()
	{
		Messenger.RemoveListener<string> (MessengerTerms.UPDATE_GULLY1_STATUS, unlockLockSprites);
		Messenger.RemoveListener<string> (MessengerTerms.SELECTED_GULLY1_STATUS, tournamentStartHandler);		
	}
	
	void tournamentStartHandler (string arg1)
	{
		Debug.Log ("TOURNAMENT UI");
		if (arg1 == "New") {
			
			newGameClicked ();
		} else {
			loadGame ();
		}
	}
	
	void newGameClicked ()
	{
		startSetup ();	
		// Order matters: unlockLockSprites reads back the status and opponent arrays that these
		// two calls write.
		setupTeams ();
		unlockLockSprites ();
		
	}
	void startSetup ()
	{
		string[] matchStatus = new string[15] {"unlocked", "locked", "locked", "locked", "locked", "locked", "locked", "locked", "locked", "locked", "locked", "locked", "locked", "locked", "locked"};
		PlayerPrefsX.SetStringArray (PlayerPrefTerms.GULLY1_MATCH_STATUS, matchStatus);
		
	}
	
	void setupTeams ()
	{
		for (int i=0; i<15; i++) {
			// Opponents come from downloaded entries 15 through 29, so DOWNLOADED_TEAMS must hold
			// at least 30 names.
			tempTeams [i] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.DOWNLOADED_TEAMS) [i + 15];
		}
		
		PlayerPrefsX.SetStringArray (PlayerPrefTerms.GULLY1_OPPONENTS, tempTeams);
	}
	
	void loadGame ()
	{
		// Only team types 1 and 2 are mapped; any other value leaves currentTeamType as it was.
		if (MatchConstants.gully1TeamType == 1) {
			GameConstants.currentTeamType = TeamTypeEnum.Type1;
		} else if (MatchConstants.gully1TeamType == 2) {
			GameConstants.currentTeamType = TeamTypeEnum.Type2;
		}
		unlockLockSprites ();
	}
	
	/// <summary>
	/// The string parameter is ignored; it lets this method serve as a Messenger&lt;string&gt;
	/// listener and still be called directly.
	/// </summary>
	void unlockLockSprites (string s = "")
	{
		Debug.Log ("GULLY ! ISSUE" + MatchConstants.gully1MatchNumber + 
			PlayerPrefsX.GetStringArray (PlayerPrefTerms.GULLY1_OPPONENTS)[MatchConstants.gully1MatchNumber] + 
			PlayerPrefsX.GetStringArray (PlayerPrefTerms.GULLY1_OPPONENTS)[14] );
		OpponentTargetManager.getOpponentScore ();

		MatchConstants.currentOpponentTeam = PlayerPrefsX.GetStringArray (PlayerPrefTerms.GULLY1_OPPONENTS) [MatchConstants.gully1MatchNumber];
		for (int i = 0; i < 15; i ++) {
			matchStatus = PlayerPrefsX.GetStringArray (PlayerPrefTerms.GULLY1_MATCH_STATUS) [i];
			Debug.Log ("LOGGG" + i + MatchConstants.gully1MatchNumber + matchStatus);
			opponentTeamNameText [i].text = PlayerPrefsX.GetStringArray (PlayerPrefTerms.GULLY1_OPPONENTS) [i];
			// A status other than these three leaves the slot's objects as they were.
			if (matchStatus == "locked") {
				lockSprites [i].SetActive (true);
				checkSprites [i].SetActive (false);
				playButtons [i].SetActive (false);
			} else if (matchStatus == "unlocked") {
				lockSprites [i].SetActive (false);
				checkSprites [i].SetActive (false);
				playButtons [i].SetActive (true);
			} else if (matchStatus == "won") {
				lockSprites [i].SetActive (false);
				checkSprites [i].SetActive (true);
				playButtons [i].SetActive (false);
			}
		}
	}
}
