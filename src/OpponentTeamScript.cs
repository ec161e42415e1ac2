using UnityEngine;

/// <summary>
/// The bowling side of a match; its ball is stopped while the game is paused.
/// </summary>
public class OpponentTeamScript : MonoBehaviour {

	public bool isBallInPlay;

	public void StopBall ()
	{
		isBallInPlay = false;
		Debug.Log ("Ball stopped");
	}
}
