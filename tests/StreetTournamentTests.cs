using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class StreetTournamentTests : IDisposable
{
	static readonly string teams = string.Join (",", Enumerable.Range (1, 45).Select (i => "Team " + i));

	public StreetTournamentTests ()
	{
		PlayerPrefs.DeleteAll ();
	}

	public void Dispose ()
	{
		Engine.Quit ();
	}

	[Fact]
	public void NewGully1ShowsTeams16To30WithOnlySlot1Playable ()
	{
		Scene scene = new Scene ("Gully1UIScript", "Gully1Script");
		Gully1UIScript ui = GameObject.Find ("Gully1UIScript").GetComponent<Gully1UIScript> ();
		scene.Run ("set GameConstants.currentMode Gully1");
		scene.Run ("prefs DOWNLOADED_TEAMS \"" + teams + "\"");
		scene.Run ("intprefs GULLY1_MIN_TARGETS 100,101,102,103,104,105,106,107,108,109,110,111,112,113,114");
		scene.Run ("intprefs GULLY1_MAX_TARGETS 120,121,122,123,124,125,126,127,128,129,130,131,132,133,134");

		scene.Run ("send SELECTED_GULLY1_STATUS New");

		Assert.Equal (Enumerable.Range (16, 15).Select (i => "Team " + i), ui.opponentTeamNameText.Select (t => t.text));
		Assert.True (ui.playButtons [0].activeSelf);
		Assert.All (ui.lockSprites.Skip (1), l => Assert.True (l.activeSelf));
		Assert.All (ui.playButtons.Skip (1), p => Assert.False (p.activeSelf));
		Assert.Equal ("Team 16", MatchConstants.currentOpponentTeam);
		Assert.InRange (OpponentTargetManager.OPPONENT_TARGET, 100, 120);
	}
}
