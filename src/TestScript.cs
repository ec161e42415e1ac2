/*
 * Every two seconds, for as long as the coroutine runs, sets the progress bar p_bar's value to
 * 100.
 */
using UnityEngine;
using System.Collections;
using ProgressBar;
public class TestScript : MonoBehaviour {
 
	public     ProgressBarBehaviour p_bar;
    
  
    private float UpdateDelay = 2.0f;
 
    IEnumerator Start () 
    {
        while (true)
        {
            yield return new WaitForSeconds(UpdateDelay);           
            // Update the progressbar
			p_bar.Value = 100;
           
        }
    }

}
