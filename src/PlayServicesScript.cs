using UnityEngine;

public class PlayServicesScript : MonoBehaviour {
	
	/// <summary>
	/// Left empty, so a button wired to this method does nothing.
	/// </summary>
	public void loadAchievements(){
		
	}
	
	public void loadLeaderboard(){
		
	}
}
