using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class StreetTournamentTests
{
	[Fact]
	public void NewGully1ShowsTeams16To30WithOnlySlot1Playable ()
	{
		PlayerPrefs.DeleteAll ();
		PlayerPrefsX.SetStringArray (PlayerPrefTerms.DOWNLOADED_TEAMS, Enumerable.Range (1, 45).Select (i => "Team " + i).ToArray ());
		GameObject screen = new GameObject ("Gully1UIScript");
		screen.SetActive (false);
		Gully1UIScript ui = screen.AddComponent<Gully1UIScript> ();
		for (int i = 0; i < 15; i++) {
			ui.lockSprites [i] = new GameObject ("lock");
			ui.checkSprites [i] = new GameObject ("check");
			ui.playButtons [i] = new GameObject ("play");
			ui.opponentTeamNameText [i] = new GameObject ("name").AddComponent<Text> ();
		}
		screen.SetActive (true);

		Messenger.Broadcast<string> (MessengerTerms.SELECTED_GULLY1_STATUS, "New");

		Assert.Equal (Enumerable.Range (16, 15).Select (i => "Team " + i), ui.opponentTeamNameText.Select (t => t.text));
		Assert.True (ui.playButtons [0].activeSelf);
		Assert.All (ui.lockSprites.Skip (1), l => Assert.True (l.activeSelf));
		Assert.All (ui.playButtons.Skip (1), p => Assert.False (p.activeSelf));
		Engine.Quit ();
	}
}
