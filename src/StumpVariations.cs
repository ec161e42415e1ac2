/// <summary>
/// Four stump kinds; GameConstants.CurrentUsedStumps starts at Sticks, the zero value.
/// </summary>
public enum StumpVariations
{
	Sticks,
	Basket,
	Tyre,
	Bricks
}
