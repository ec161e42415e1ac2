using System;
using UnityEngine;

/// <summary>
/// Tells a phone from a tablet by the screen's diagonal.
/// </summary>
public class DeviceSize {

	public static bool isPhone ()
	{
		double diagonalInches = Math.Sqrt ((double)Screen.width * Screen.width + (double)Screen.height * Screen.height) / Screen.dpi;
		return diagonalInches < 7;
	}
}
