/*
 * Opens the platform's achievements and leaderboard screens through Unity's Social API.
 */
using UnityEngine;

public class PlayServicesScript : MonoBehaviour {
	
	public void loadAchievements(){
		Social.ShowAchievementsUI();
	}
	
	public void loadLeaderboard(){
		Social.ShowLeaderboardUI();
	}
}
