using UnityEngine;

/// <summary>
/// The career stats screen; it keeps the number of matches played.
/// </summary>
public class CareerStatsScript : MonoBehaviour {

	public static int matchesPlayed;
}
