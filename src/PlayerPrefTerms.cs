/*
 * Holds the string keys used across the game as public static fields, grouped by tournaments 1–3
 * and gullies 1–3, with extra group A, group B and super six keys for tournament 1.
 */
using UnityEngine;

public class PlayerPrefTerms {

		/// <summary>
		/// These fields are neither const nor readonly, so any code can reassign one, and every
		/// later reader then uses the new string. Changing a value changes the key for every
		/// reader. All values in the class are distinct, so no two fields name the same key.
		/// </summary>
		public static string FIRST_TIME_PLAY = "First Time Play";
		
		public static string DOWNLOADED_TEAMS = "Downloaded Teams";
		public static string PLAYER_NAMES_BOYS = "Player Names Boys";
		public static string PLAYER_NAMES_GIRLS = "Player Names Girls";
		
		/// <summary>
		/// There is one min target key and one max target key for each of the six modes: three
		/// tournaments and three gullies.
		/// </summary>
		public static string TOURNAMENT1_MIN_TARGETS = "Tournament 1 Min Targets";
		public static string TOURNAMENT2_MIN_TARGETS = "Tournament 2 Min Targets";
		public static string TOURNAMENT3_MIN_TARGETS = "Tournament 3 Min Targets";
		public static string GULLY1_MIN_TARGETS = "Gully 1 Min Targets";
		public static string GULLY2_MIN_TARGETS = "Gully 2 Min Targets";
		public static string GULLY3_MIN_TARGETS = "Gully 3 Min Targets";
		
		public static string TOURNAMENT1_MAX_TARGETS = "Tournament 1 Max Targets";
		public static string TOURNAMENT2_MAX_TARGETS = "Tournament 2 Max Targets";
		public static string TOURNAMENT3_MAX_TARGETS = "Tournament 3 Max Targets";
		public static string GULLY1_MAX_TARGETS = "Gully 1 Max Targets";
		public static string GULLY2_MAX_TARGETS = "Gully 2 Max Targets";
		public static string GULLY3_MAX_TARGETS = "Gully 3 Max Targets";
		
		/// <summary>
		/// Only tournaments have win and lose coin keys. Each gully mode instead has three bet keys
		/// below, numbered 1 to 3.
		/// </summary>
		public static string TOURNAMENT1_WIN_COINS = "Tournament 1 Win Coins";
		public static string TOURNAMENT2_WIN_COINS = "Tournament 2 Win Coins";
		public static string TOURNAMENT3_WIN_COINS = "Tournament 3 Win Coins";
		public static string TOURNAMENT1_LOSE_COINS = "Tournament 1 Lose Coins";
		public static string TOURNAMENT2_LOSE_COINS = "Tournament 2 Lose Coins";
		public static string TOURNAMENT3_LOSE_COINS = "Tournament 3 Lose Coins";
		public static string GULLY1_BET1 = "Gully 1 Bet 1";
		public static string GULLY2_BET1 = "Gully 2 Bet 1";
		public static string GULLY3_BET1 = "Gully 3 Bet 1";
		public static string GULLY1_BET2 = "Gully 1 Bet 2";
		public static string GULLY2_BET2 = "Gully 2 Bet 2";
		public static string GULLY3_BET2 = "Gully 3 Bet 2";
		public static string GULLY1_BET3 = "Gully 1 Bet 3";
		public static string GULLY2_BET3 = "Gully 2 Bet 3";
		public static string GULLY3_BET3 = "Gully 3 Bet 3";
		
		/// <summary>
		/// Lock status keys exist only for tournaments 2 and 3 and gullies 2 and 3, so no key here
		/// covers tournament 1 or gully 1. Match status keys exist for tournament 2 here and for
		/// all three gullies further down.
		/// </summary>
		public static string TOURNAMENT2_MATCH_STATUS = "Tournament 2 Match Status";
		public static string TOURNAMENT2_LOCK_STATUS = "Tournament 2 Lock Status";
		public static string TOURNAMENT3_LOCK_STATUS = "Tournament 3 Lock Status";
		public static string GULLY2_LOCK_STATUS = "Gully 2 Lock Status";
		public static string GULLY3_LOCK_STATUS = "Gully 3 Lock Status";
		/// <summary>
		/// These two standard player keys, like the player points key below, are not split by
		/// group.
		/// </summary>
		public static string STANDARD_PLAYER_TEAM = "Standard Player Team";
		public static string STANDARD_PLAYER_NAME = "Standard Player Name";
		public static string TOURNAMENT1_PLAYER_POINTS = "Tournament 1 Player Points";
		//Tournament 1
		public static string DOWNLOADED_TOURNAMENT1_GROUPA_TEAMS = "Downloaded Tournament 1 Group A Teams";
		public static string DOWNLOADED_TOURNAMENT1_GROUPB_TEAMS = "Downloaded Tournament 1 Group B Teams";
		public static string TOURNAMENT1_GROUPA_TEAMS = "Tournament 1 Group A Teams";
		public static string TOURNAMENT1_GROUPB_TEAMS = "Tournament 1 Group B Teams";
		public static string TOURNAMENT1_GROUP_A_OPPONENT_POINTS = "Tournament 1 Group A Opponent Points";
		public static string TOURNAMENT1_GROUP_B_OPPONENT_POINTS = "Tournament 1 Group B Opponent Points";
		
		public static string TOURNAMENT1_GROUPA_UPDATED_TEAMS = "Tournament 1 Group A Updated Teams";
		public static string TOURNAMENT1_GROUPB_UPDATED_TEAMS = "Tournament 1 Group B Updated Teams";
		public static string TOURNAMENT1_GROUP_A_UPDATED_POINTS = "Tournament 1 Group A Updated Points";
		public static string TOURNAMENT1_GROUP_B_UPDATED_POINTS = "Tournament 1 Group B Updated Points";
		
		/// <summary>
		/// The super six set has no Downloaded variant, unlike the group sets above.
		/// </summary>
		public static string TOURNAMENT1_SUPER_SIX_TEAMS = "Tournament 1 Super Six Teams";
		public static string TOURNAMENT1_SUPER_SIX_OPPONENT_POINTS = "Tournament 1 Super Six Opponent Points";
		public static string TOURNAMENT1_SUPER_SIX_UPDATED_TEAMS = "Tournament 1 Super Six Updated Teams";
		public static string TOURNAMENT1_SUPER_SIX_UPDATED_POINTS = "Tournament 1 Super Six Updated Points";
		//Tournament 2
		public static string DOWNLOADED_TOURNAMENT2_TEAMS = "Downloaded Tournament 2 Teams";
		/// <summary>
		/// Tournament 2 has only Downloaded and plain team keys, with no points or updated keys.
		/// </summary>
		public static string TOURNAMENT2_TEAMS = "Tournament 2 Teams";
		//Tournament 3
		public static string TOURNAMENT3_PLAYER_POINTS = "Tournament 3 Player Points";
		
		/// <summary>
		/// Tournament 3 follows one tournament 1 group: Downloaded, plain and Updated teams, plus
		/// opponent and updated points, along with its own player points key above.
		/// </summary>
		public static string DOWNLOADED_TOURNAMENT3_TEAMS = "Downloaded Tournament 3 Teams";
		public static string TOURNAMENT3_TEAMS = "Tournament 3 Teams";
		public static string TOURNAMENT3_OPPONENT_POINTS = "Tournament 3 Opponent Points";
		public static string TOURNAMENT3_UPDATED_TEAMS = "Tournament 3 Updated Teams";
		public static string TOURNAMENT3_UPDATED_POINTS = "Tournament 3 Updated Points";
		
		public static string GULLY1_MATCH_STATUS = "Gully 1 Match Status";
		public static string GULLY2_MATCH_STATUS = "Gully 2 Match Status";
		public static string GULLY3_MATCH_STATUS = "Gully 3 Match Status";

		/// <summary>
		/// Gully modes have opponent and match status keys but no team or points keys.
		/// </summary>
		public static string GULLY1_OPPONENTS = "Gully 1 Opponents";
		public static string GULLY2_OPPONENTS = "Gully 2 Opponents";
		public static string GULLY3_OPPONENTS = "Gully 3 Opponents";
}
