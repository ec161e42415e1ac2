/// <summary>
/// Seven modes; OpponentTargetManager draws targets for all but INDvsAUS.
/// </summary>
public enum ModesEnum
{
	TournamentCup1,
	TournamentCup2,
	TournamentCup3,
	Gully1,
	Gully2,
	Gully3,
	INDvsAUS
}
