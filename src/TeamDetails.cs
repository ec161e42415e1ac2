/*
 * Holds a team's name, match count and points. The constructor sets them through the properties,
 * which store values without any checks.
 */
using UnityEngine;

public class TeamDetails {
	private string teamName;
	private int teamMatches;
	private int teamPoints;

	public TeamDetails(string name,int matches,int points)
	{
		TeamName=name;
		TeamMatches=matches;
		TeamPoints=points;
	}

	public string TeamName
	{
		get
		{
			return teamName;
		}

		set
		{
			teamName = value;
		}
	}

	public int TeamMatches
	{
		get
		{
			return teamMatches;
		}

		set
		{
			teamMatches = value;
		}
	}

	public int TeamPoints
	{
		get
		{
			return teamPoints;
		}

		set
		{
			teamPoints = value;
		}
	}
}
