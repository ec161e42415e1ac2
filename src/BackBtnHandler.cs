using UnityEngine;

/// <summary>
/// The menu's back button; the menu opens on the screen named here.
/// </summary>
public class BackBtnHandler : MonoBehaviour {

	public static ScreensEnum currentScreen;
}
