/*
 * Resets the shared gully1OpponentMatchNumber to 0 whenever a SELECTED_GULLY1_STATUS message
 * carries "New"; any other argument leaves it unchanged.
 */
using UnityEngine;

public class Gully1Script : MonoBehaviour
{
	void OnEnable ()
	{ 
	
		Messenger.AddListener<string> (MessengerTerms.SELECTED_GULLY1_STATUS, tournamentStartHandler);
		Messenger.MarkAsPermanent (MessengerTerms.SELECTED_GULLY1_STATUS);
		
	}
	void OnDisable ()
	{
		Messenger.RemoveListener<string> (MessengerTerms.SELECTED_GULLY1_STATUS, tournamentStartHandler);		
	}

	void tournamentStartHandler (string arg1)
	{

		if (arg1 == "New") {

			MatchConstants.gully1OpponentMatchNumber = 0;
		}
	}
}
