/// <summary>
/// Six bat kinds; GameConstants.currentUsedBat starts at WoodenPlank, the zero value.
/// </summary>
public enum BatVariations
{
	WoodenPlank,
	DhobiBat,
	MetalPipe,
	PlasticToy,
	RookieBat,
	SuperBat
}
