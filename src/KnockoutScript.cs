/*
 * Handles elimination from a tournament cup. On the KNOCKED_OUT message it shows the knockout
 * panel, asks the tournament screens and the mode selector to hide, and logs an analytics event
 * for the current cup and team type. The home button resets the progress counters of the active
 * cup and loads the menu scene.
 */
using UnityEngine;

public class KnockoutScript : MonoBehaviour {

	public GameObject knockedOutParent;

	void OnEnable()
	{
		Messenger.AddListener<string,string> (MessengerTerms.KNOCKED_OUT, knockedOutHandler);
		Messenger.MarkAsPermanent(MessengerTerms.KNOCKED_OUT);
	}

	void OnDisable()
	{
		Messenger.RemoveListener<string,string> (MessengerTerms.KNOCKED_OUT, knockedOutHandler);
	}

	/// <summary>
	/// Both message arguments are unused; only the arrival of the message matters.
	/// </summary>
	void knockedOutHandler(string arg1,string arg2)
	{
		knockedOutParent.SetActive (true);
		Messenger.Broadcast <string> (MessengerTerms.HIDE_TOURNAMENT_SCREENS, string.Empty);	
		Messenger.Broadcast<string>(MessengerTerms.SELECT_MODE_VISIBILITY,"Hide");
		gaKnockoutHandler();
	}

	public void homeButtonHandler()
	{
		// Each cup check is independent; only the active cup's status and match number are zeroed,
		// and other modes reset nothing.
		if(GameConstants.currentMode == ModesEnum.TournamentCup1)
		{
			MatchConstants.tournament1CurrentStatus = 0;
			MatchConstants.tournament1MatchNumber = 0;
		}
		if(GameConstants.currentMode == ModesEnum.TournamentCup2)
		{
			MatchConstants.tournament2CurrentStatus = 0;
			MatchConstants.tournament2MatchNumber = 0;
		}
		if(GameConstants.currentMode == ModesEnum.TournamentCup3)
		{
			MatchConstants.tournament3CurrentStatus = 0;
			MatchConstants.tournament3MatchNumber = 0;
		}
		// currentScreen is static, so the value set here survives the scene load that follows.
		BackBtnHandler.currentScreen = ScreensEnum.SelectModeScreen;
		Application.LoadLevel("MenuScene");
	}

	/// <summary>
	/// Logs only for the three tournament cups, using a label chosen by cup and team type. Any type
	/// other than Type1 gets the second label.
	/// </summary>
	void gaKnockoutHandler()
	{
		if(GameConstants.currentMode == ModesEnum.TournamentCup1)
		{
			if(GameConstants.currentTeamType==TeamTypeEnum.Type1)
			{
				// The match number is stored from zero, so it is reported one-based: opponent
				// match number 0 logs "1".
				GAHelper.LogEvent ("MKL5 - KnockOut ", "MKL5 - MatchNumber",(MatchConstants.tournament1OpponentMatchNumber+1).ToString(), 1);
			}
			else
			{
				GAHelper.LogEvent ("MKL6 - KnockOut ", "MKL6 - MatchNumber",(MatchConstants.tournament1OpponentMatchNumber+1).ToString(), 1);
			}
		}
		else if(GameConstants.currentMode == ModesEnum.TournamentCup2)
		{
			if(GameConstants.currentTeamType==TeamTypeEnum.Type1)
			{
				GAHelper.LogEvent ("BKA5 - KnockOut ", "BKA5 - MatchNumber",(MatchConstants.tournament2OpponentMatchNumber+1).ToString(), 1);
			}
			else
			{
				GAHelper.LogEvent ("BKA6 - KnockOut ", "BKA6 - MatchNumber",(MatchConstants.tournament2OpponentMatchNumber+1).ToString(), 1);
			}
		}
		else if(GameConstants.currentMode == ModesEnum.TournamentCup3)
		{
			if(GameConstants.currentTeamType==TeamTypeEnum.Type1)
			{
				GAHelper.LogEvent ("DKG5 - KnockOut ", "DKG5 - MatchNumber",(MatchConstants.tournament3OpponentMatchNumber+1).ToString(), 1);
			}
			else
			{
				GAHelper.LogEvent ("DKG6 - KnockOut ", "DKG6 - MatchNumber",(MatchConstants.tournament3OpponentMatchNumber+1).ToString(), 1);
			}
		}
	}
}
