/// <summary>
/// Five ball kinds; GameConstants.currentUsedBall starts at OverUsedTennisBall, the zero value.
/// </summary>
public enum BallVariations
{
	OverUsedTennisBall,
	TwoPatternBall,
	SoftRubberBall,
	HardRubberBall,
	BestQualityCricketBall
}
