/// <summary>
/// Two team types; GameConstants.currentTeamType starts at Type1, the zero value.
/// </summary>
public enum TeamTypeEnum
{
	Type1,
	Type2
}
