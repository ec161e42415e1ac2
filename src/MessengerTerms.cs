/// <summary>
/// Event names for the Messenger; every screen that sends or listens to an event uses these.
/// </summary>
public class MessengerTerms {

		public static string SELECTED_GULLY1_STATUS = "Selected Gully 1 Status";
		public static string SELECTED_GULLY2_STATUS = "Selected Gully 2 Status";
		public static string SELECTED_GULLY3_STATUS = "Selected Gully 3 Status";
		public static string UPDATE_GULLY1_STATUS = "Update Gully 1 Status";
		public static string UPDATE_GULLY2_STATUS = "Update Gully 2 Status";
		public static string UPDATE_GULLY3_STATUS = "Update Gully 3 Status";

		public static string SHOW_POPUP = "Show Popup";
		public static string KNOCKED_OUT = "Knocked Out";
		public static string HIDE_TOURNAMENT_SCREENS = "Hide Tournament Screens";
		public static string SELECT_MODE_VISIBILITY = "Select Mode Visibility";
		public static string SET_PLAYERS = "Set Players";
}
