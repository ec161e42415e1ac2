// Stand-in for OSHookBridge, the bridge to the device's accounts (the device is not rebuilt here).
public static class OSHookBridge
{
	// The device's account address; none unless set.
	public static string accountEmail = string.Empty;

	public static string getEmails ()
	{
		return accountEmail;
	}
}
