/// <summary>
/// Seven shots; MatchPlay.playedShot starts at Stance and PlayBatsmanShot replaces it.
/// </summary>
public enum BatsmanShots
{
	Hook,
	OnDrive,
	SquareCut,
	CoverDrive,
	StraightDrive,
	Defense,
	Stance
}
