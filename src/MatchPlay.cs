using UnityEngine;
using System.Collections;

/// <summary>
/// The match scene's script: the batsman plays the shots the swipes ask for, and a pause ends
/// through DisplayUnpause.
/// </summary>
public class MatchPlay : MonoBehaviour {

	public static bool bBatsmanBusy;

	public OpponentTeamScript oppTeam;
	public GameObject pauseScreen;
	public BatsmanShots playedShot = BatsmanShots.Stance;

	/// <summary>
	/// Plays the shot and frees the batsman for the next swipe.
	/// </summary>
	public void PlayBatsmanShot (BatsmanShots shot)
	{
		playedShot = shot;
		Debug.Log ("Batsman plays " + shot);
		bBatsmanBusy = false;
	}

	public IEnumerator DisplayUnpause ()
	{
		pauseScreen.SetActive (false);
		Time.timeScale = 1;
		GameConstants.isPaused = false;
		yield break;
	}
}
