/*
 * Checks the scripts that talk to the game server: contest registration, push device registration
 * and links opened from notifications, each verified against a local GameServer's printed log or
 * the test's output.
 */
using System.Text.RegularExpressions;
using Xunit;

public class ServerTests : SceneTest
{
	[Fact]
	public void ContestRegistrationReachesTheServerAndOnlySuccessMarksItSent ()
	{
		Start ("SendEmailData");
		// The send to port 1 fails with a WWW error and leaves EmailDataSent false.
		System.Environment.SetEnvironmentVariable ("WWW_SERVER", "http://127.0.0.1:1");
		Run ("set GameConstants.EmailDataSent false", "set GameConstants.MyPlayerID p7", "set GameConstants.myName Raju",
			"set OSHookBridge.accountEmail raju@example.com", "call SendEmailData.SendMyData", "wait 2");
		Assert.False (GameConstants.EmailDataSent);
		Assert.Contains ("WWW Error!", output.ToString ());

		using (GameServer server = new GameServer ()) {
			Run ("call SendEmailData.SendMyData", "wait 2");

			Assert.Contains ("registered player Raju (p7, raju@example.com)", server.Printed ("registered"));
			Assert.True (GameConstants.EmailDataSent);
		}
	}

	[Fact]
	public void PushRegistersTheDeviceOnceResendsAChangedIdAndOpensALinkOnce ()
	{
		using (GameServer server = new GameServer ()) {
			Start ("PNS", "SendEmailData");
			Run ("wait 1", "focus false", "set GameConstants.isURLOpened false", "set GameConstants.MyPlayerID p8",
				"call SendEmailData.SendMyData", "wait 1", "set GameConstants.PNSRegistrationID old-id",
				"call Prime31.GoogleCloudMessaging.register sender", "wait 1");

			string printed = server.Printed ("updated player");
			// The final registration id must appear in exactly two added-device lines.
			Assert.Equal (2, Regex.Matches (printed, "added device " + GameConstants.PNSRegistrationID).Count);
			Assert.Contains ("updated player p8 with registration id " + GameConstants.PNSRegistrationID, printed);

			for (int i = 1; i <= 2; i++) {
				// Each notification carries a badge, a message and a different open_url as escaped
				// JSON.
				Run ("call Prime31.GoogleCloudMessagingManager.onNotificationReceived \"{\\\"badge\\\":" + i + ",\\\"message\\\":\\\"Cup\\\",\\\"open_url\\\":\\\"https://cup.example/" + i + "\\\"}\"");
			}
			// Only one of the two links is opened after isURLOpened was cleared above.
			Assert.Single (Regex.Matches (output.ToString (), "URL opened: https://cup.example/"));
		}
	}
}
