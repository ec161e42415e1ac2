/*
 * Lets the user reorder a five-slot list of team names by tapping two name buttons, then turns
 * that order into batting orders in GameConstants. SetPlayers runs when the SET_PLAYERS message
 * arrives. It fills players2 and the name labels from saved PlayerPrefs lists and puts the user's
 * own name in slot 0. Each pair of taps on currentPlayerSelectedFunction swaps two entries of
 * players2, redraws the labels and saves the array under "Selected Team Player". It then calls the
 * order builder for the current team type, which reads that saved array back. SetPlayers has to
 * run before a swap, because players2 starts as five null strings and the redraw calls ToUpper on
 * each.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DentedPixel;
using System;
using Dreamteck.Forever;

public class PlayerSelectionScript : MonoBehaviour
{
    public GameObject playerTeamSelectBtn;
    /// <summary>
    /// One label per row, indexed 0 to 4 as the button number minus one. At least five are needed
    /// because every redraw loop writes five, and row 0 starts out holding the user's own name.
    /// </summary>
    public Text[] playerNames;

    /// <summary>
    /// Index of the first tapped row, kept between the first and second tap; selectedPlayer2 is the
    /// row of the second tap.
    /// </summary>
    int selectedPlayer1;
    int selectedPlayer2;
    /// <summary>
    /// True between a first and a second tap, so the next tap completes a swap instead of starting
    /// one.
    /// </summary>
    public bool isPlayerSelected;
    bool isPlayerTeamSelected;
    bool isteam1Selected, isteam2Selected;
    public Text hideBattingText;

    /// <summary>
    /// Order of names behind the labels. SetPlayers replaces this array of five nulls with a loaded
    /// one, and swaps change it in place.
    /// </summary>
    string[] players2=new string[5];

	/// <summary>
	/// Registers SetPlayers for SET_PLAYERS while the component is enabled; OnDisable removes the
	/// same handler.
	/// </summary>
	void OnEnable ()
    {
        Messenger.AddListener<string>(MessengerTerms.SET_PLAYERS, SetPlayers);
        Messenger.MarkAsPermanent(MessengerTerms.SET_PLAYERS);
        
    }

    void OnDisable()
    {
        Messenger.RemoveListener<string>(MessengerTerms.SET_PLAYERS, SetPlayers);
    }
	void Start ()
    {
       
    }

    /// <summary>
    /// Handles a tap on row buttonNumber, which counts from 1, so it must be 1 to 5. Taps come in
    /// pairs: the first marks a row green and the second swaps the two rows. For example, tapping 2
    /// then 4 swaps players2[1] and players2[3]. Tapping the same row twice swaps an entry with
    /// itself, which only clears the green mark.
    /// </summary>
    public void currentPlayerSelectedFunction(int buttonNumber)
    {
        if (!isPlayerSelected)
        {
            Debug.Log("BUTTON CLICKED IF" + players2[buttonNumber - 1]);
            selectedPlayer1 = buttonNumber - 1;
            playerNames[buttonNumber - 1].color = Color.green;
            isPlayerSelected = true;
        }

        else
        {
            Debug.Log("BUTTON CLICKED ELSE" + players2[buttonNumber - 1]);
            selectedPlayer2 = buttonNumber - 1;
            isPlayerSelected = false;
            SwapArrayElements(players2, selectedPlayer1, selectedPlayer2);
            // Every label is redrawn white, which removes the first tap's green along with any
            // yellow; the loop further down puts yellow back on the user's row.
            for (int i = 0; i < 5; i++)
            {
                playerNames[i].text = players2[i].ToUpper();
                playerNames[i].color = Color.white;
            }
            // Saved before the order builders run, because they read this stored array back rather
            // than players2.
            PlayerPrefsX.SetStringArray("Selected Team Player", players2);
            // Neither index is read again until the next first tap sets selectedPlayer1, because
            // the highlight loop only checks it while isPlayerSelected is true.
            selectedPlayer1 = 0;
            selectedPlayer2 = 0;
           // For any other team type the batting order stays as it was, though the new name order
           // has already been saved.
           if(GameConstants.currentTeamType==TeamTypeEnum.Type1)
                SetTeam01Orders();

            else if(GameConstants.currentTeamType==TeamTypeEnum.Type2)
                SetTeam02Orders();


            GAHelper.LogEvent("Swap Players", "Swapped");

        }
     
         // Runs after both the first and the second tap, skipping a slot marked green by a first
         // tap. It compares upper-cased text, so the player's own name is matched regardless of case.
         for (int i = 0; i < 5; i++)
         {
             Debug.Log("OUTSIDE COLOR YELLOW"+playerNames[i].text.ToUpper()+ PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME).ToUpper());
             if (playerNames[i].text.ToUpper() == PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME).ToUpper() && !(isPlayerSelected && i == selectedPlayer1))
             {
                 Debug.Log("INSIDE COLOR YELLOW");
                         playerNames[i].color=Color.yellow;
             }
         }

     
    }

    /// <summary>
    /// Writes all four leading slots of batsmenOrderTeam02 at once. It puts Girl01 at the first of
    /// slots 0 to 3 whose saved name is "Pinky" and the three boy characters in a fixed pattern
    /// around her. If none of those slots holds that name, nothing changes. Each test reads the
    /// stored array again.
    /// </summary>
    void setGirlPosition()
    {
        if (PlayerPrefsX.GetStringArray("Selected Team Player")[0] == "Pinky")
        {
            Debug.Log("LADIES FIRST");
            GameConstants.batsmenOrderTeam02[0] = CharacterEnum.Girl01;
            GameConstants.batsmenOrderTeam02[1] = CharacterEnum.Boy02;
            GameConstants.batsmenOrderTeam02[2] = CharacterEnum.Boy03;
            GameConstants.batsmenOrderTeam02[3] = CharacterEnum.Boy01;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[1] == "Pinky")
        {
            GameConstants.batsmenOrderTeam02[0] = CharacterEnum.Boy01; GameConstants.batsmenOrderTeam02[1] = CharacterEnum.Girl01; GameConstants.batsmenOrderTeam02[2] = CharacterEnum.Boy03; GameConstants.batsmenOrderTeam02[3] = CharacterEnum.Boy02;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[2] == "Pinky")
        {
            GameConstants.batsmenOrderTeam02[0] = CharacterEnum.Boy01; GameConstants.batsmenOrderTeam02[1] = CharacterEnum.Boy02; GameConstants.batsmenOrderTeam02[2] = CharacterEnum.Girl01; GameConstants.batsmenOrderTeam02[3] = CharacterEnum.Boy03;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[3] == "Pinky")
        {
            GameConstants.batsmenOrderTeam02[0] = CharacterEnum.Boy01; GameConstants.batsmenOrderTeam02[1] = CharacterEnum.Boy02; GameConstants.batsmenOrderTeam02[2] = CharacterEnum.Boy03; GameConstants.batsmenOrderTeam02[3] = CharacterEnum.Girl01;
        }

    }

    /// <summary>
    /// Builds the mixed team's order slot by slot from the saved name array. For each of four names
    /// it finds the first of slots 0 to 3 holding it and writes that character there. Slots with no
    /// match keep their earlier value, and slot 4 is never checked. Example: saved ["Raju", user,
    /// "Pinky", "Bantu", …] gives Boy03, Boy01, Girl01, Boy02.
    /// </summary>
    void SetTeam02Orders()
    {
        if (PlayerPrefsX.GetStringArray("Selected Team Player")[0] == "Pinky")
        {
            GameConstants.batsmenOrderTeam02[0] = CharacterEnum.Girl01;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[1] == "Pinky")
        {
            GameConstants.batsmenOrderTeam02[1] = CharacterEnum.Girl01;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[2] == "Pinky")
        {
            GameConstants.batsmenOrderTeam02[2] =CharacterEnum.Girl01;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[3] == "Pinky")
        {
            GameConstants.batsmenOrderTeam02[3] = CharacterEnum.Girl01;
        }


        // This match is case-sensitive, unlike the highlight loop in the tap handler. If the
        // user's name equals one of the fixed names, the block that runs later overwrites that
        // slot.
        if (PlayerPrefsX.GetStringArray("Selected Team Player")[0] == PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME))
        {
            GameConstants.batsmenOrderTeam02[0] = CharacterEnum.Boy01;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[1] == PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME))
        {
            GameConstants.batsmenOrderTeam02[1] = CharacterEnum.Boy01;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[2] == PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME))
        {
            GameConstants.batsmenOrderTeam02[2] = CharacterEnum.Boy01;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[3] == PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME))
        {
            GameConstants.batsmenOrderTeam02[3] = CharacterEnum.Boy01;
        }


        if (PlayerPrefsX.GetStringArray("Selected Team Player")[0] == "Bantu")
        {
            GameConstants.batsmenOrderTeam02[0] = CharacterEnum.Boy02;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[1] == "Bantu")
        {
            GameConstants.batsmenOrderTeam02[1] = CharacterEnum.Boy02;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[2] == "Bantu")
        {
            GameConstants.batsmenOrderTeam02[2] = CharacterEnum.Boy02;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[3] == "Bantu")
        {
            GameConstants.batsmenOrderTeam02[3] = CharacterEnum.Boy02;
        }


        if (PlayerPrefsX.GetStringArray("Selected Team Player")[0] == "Raju")
        {
            GameConstants.batsmenOrderTeam02[0] = CharacterEnum.Boy03;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[1] == "Raju")
        {
           GameConstants.batsmenOrderTeam02[1] = CharacterEnum.Boy03;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[2] == "Raju")
        {
            GameConstants.batsmenOrderTeam02[2] = CharacterEnum.Boy03;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[3] == "Raju")
        {
            GameConstants.batsmenOrderTeam02[3] = CharacterEnum.Boy03;
        }
    }

    /// <summary>
    /// Same matching for the five-player team over slots 0 to 4. The user's name maps to Boy01, and
    /// Bantu, Raju, Bittu and Birju map to Boy02 through Boy05. Example: saved [user, "Birju",
    /// "Bantu", "Raju", "Bittu"] gives Boy01, Boy05, Boy02, Boy03, Boy04. Slots with no matching
    /// name keep their previous character.
    /// </summary>
    void SetTeam01Orders()
    {

        if (PlayerPrefsX.GetStringArray("Selected Team Player")[0] == PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME))
        {
            GameConstants.batsmenOrderTeam01[0] = CharacterEnum.Boy01;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[1] == PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME))
        {
           GameConstants.batsmenOrderTeam01[1] = CharacterEnum.Boy01;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[2] == PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME))
        {
            GameConstants.batsmenOrderTeam01[2] = CharacterEnum.Boy01;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[3] == PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME))
        {
            GameConstants.batsmenOrderTeam01[3] = CharacterEnum.Boy01;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[4] == PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME))
        {
            GameConstants.batsmenOrderTeam01[4] = CharacterEnum.Boy01;
        }




        if (PlayerPrefsX.GetStringArray("Selected Team Player")[0] == "Bantu")
        {
            GameConstants.batsmenOrderTeam01[0] = CharacterEnum.Boy02;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[1] == "Bantu")
        {
            GameConstants.batsmenOrderTeam01[1] = CharacterEnum.Boy02;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[2] == "Bantu")
        {
            GameConstants.batsmenOrderTeam01[2] = CharacterEnum.Boy02;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[3] == "Bantu")
        {
            GameConstants.batsmenOrderTeam01[3] = CharacterEnum.Boy02;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[4] == "Bantu")
        {
            GameConstants.batsmenOrderTeam01[4] = CharacterEnum.Boy02;
        }


        if (PlayerPrefsX.GetStringArray("Selected Team Player")[0] == "Raju")
        {
            GameConstants.batsmenOrderTeam01[0] = CharacterEnum.Boy03;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[1] == "Raju")
        {
            GameConstants.batsmenOrderTeam01[1] = CharacterEnum.Boy03;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[2] == "Raju")
        {
            GameConstants.batsmenOrderTeam01[2] = CharacterEnum.Boy03;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[3] == "Raju")
        {
            GameConstants.batsmenOrderTeam01[3] = CharacterEnum.Boy03;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[4] == "Raju")
        {
            GameConstants.batsmenOrderTeam01[4] = CharacterEnum.Boy03;
        }


        if (PlayerPrefsX.GetStringArray("Selected Team Player")[0] == "Bittu")
        {
            GameConstants.batsmenOrderTeam01[0] = CharacterEnum.Boy04;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[1] == "Bittu")
        {
            GameConstants.batsmenOrderTeam01[1] = CharacterEnum.Boy04;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[2] == "Bittu")
        {
            GameConstants.batsmenOrderTeam01[2] = CharacterEnum.Boy04;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[3] == "Bittu")
        {
            GameConstants.batsmenOrderTeam01[3] = CharacterEnum.Boy04;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[4] == "Bittu")
        {
            GameConstants.batsmenOrderTeam01[4] = CharacterEnum.Boy04;
        }


        if (PlayerPrefsX.GetStringArray("Selected Team Player")[0] == "Birju")
        {
            GameConstants.batsmenOrderTeam01[0] = CharacterEnum.Boy05;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[1] == "Birju")
        {
            GameConstants.batsmenOrderTeam01[1] = CharacterEnum.Boy05;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[2] == "Birju")
        {
            GameConstants.batsmenOrderTeam01[2] = CharacterEnum.Boy05;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[3] == "Birju")
        {
            GameConstants.batsmenOrderTeam01[3] = CharacterEnum.Boy05;
        }
        else if (PlayerPrefsX.GetStringArray("Selected Team Player")[4] == "Birju")
        {
            GameConstants.batsmenOrderTeam01[4] = CharacterEnum.Boy05;
        }
    }

    /// <summary>
    /// Swaps two entries in place, and equal indices leave the array unchanged. An index outside
    /// the array throws IndexOutOfRangeException before anything is written, since both reads come
    /// before the writes.
    /// </summary>
    public void SwapArrayElements(string[] inputArray, int index1, int index2)
    {
        string tempElement = inputArray[index1];
        inputArray[index1] = inputArray[index2];
        inputArray[index2] = tempElement;
    }

    /// <summary>
    /// Same in-place swap for integer arrays, with the same bounds behaviour.
    /// </summary>
    public void SwapArrayElements(int[] inputArray, int index1, int index2)
    {
        int tempElement = inputArray[index1];
        inputArray[index1] = inputArray[index2];
        inputArray[index2] = tempElement;
    }
    /// <summary>
    /// Removes the entry.
    /// </summary>
    /// <param name="array">Array.</param>
    /// <param name="entry">Entry.</param>
    public void removeEntry(string[] array, string entry)
    {
        // Copies into a list and removes only the first occurrence of entry. If entry is absent,
        // the full array is saved unchanged.
        List<string> list = new List<string>(array);
        list.Remove(entry);
        // Reassigning the parameter leaves the caller's array as it was; only the saved
        // "Tournament1 Teams" list reflects the removal.
        array = list.ToArray();
        PlayerPrefsX.SetStringArray("Tournament1 Teams", array);

    }

    /// <summary>
    /// Loads the names to show and writes them into the labels. The string argument lets it serve
    /// as the SET_PLAYERS listener, and its value is not read. For Type1 it shows the five stored
    /// boys names with slot 0 replaced by the user's name. The stored list must hold at least five
    /// names.
    /// </summary>
    public void SetPlayers(string s = "")
    {
        Debug.Log("SET PLAYERS");
        
        if(GameConstants.currentTeamType==TeamTypeEnum.Type1)
        {
            players2 = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_BOYS);
            Debug.Log("PLAYERS 2" + players2[0]);
            players2[0] = PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME);
            for (int i = 0; i < 5; i++)
            {
                playerNames[i].text = players2[i].ToUpper();
            }

            // Yellow marks the user's row; after a swap the tap handler moves this mark to
            // wherever the user's name ends up.
            playerNames[0].color = Color.yellow;

        }
        else
        {
            
            
            Debug.Log("SECOND GROUP");
            // The mixed team has four batsmen, so the fifth row is hidden. The loop below still writes
            // five labels, so the stored boys list needs at least five entries.
            playerNames[4].gameObject.transform.parent.gameObject.SetActive(false);
            hideBattingText.gameObject.SetActive(false);

			// The mixed team reuses the boys list, with the user's name in slot 0 and the first
			// stored girl name in slot 3. Slot 4 keeps a boys name, but its row is hidden.
			players2=PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_BOYS);
			players2[0]=PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME);
			players2[3]= PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_GIRLS)[0];
			for (int i = 0; i < 5; i++)
			{
				playerNames[i].text = players2[i].ToUpper();
			}

			// Only row 0 is recoloured here, so other rows keep whatever colour they already had.
			playerNames[0].color = Color.yellow;

        }
        
    }
}
