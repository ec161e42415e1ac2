using UnityEngine;

/// <summary>
/// The betting popup shown before a street match; it keeps the amount bet.
/// </summary>
public class BettingScreenScript : MonoBehaviour {

	public static int bettedAmount;
}
