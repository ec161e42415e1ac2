/// <summary>
/// Six characters; GameConstants builds both batting orders from them.
/// </summary>
public enum CharacterEnum
{
	Boy01,
	Boy02,
	Boy03,
	Boy04,
	Boy05,
	Girl01
}
