/*
 * Button handlers set the bat, ball and stump in GameConstants from string names and echo each
 * name to a label. Play then loads TestScene03 after a short delay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class TempMatchLoader : MonoBehaviour
{
	
	public Text  batText, ballText, stumpText, extraText, stumpActtext, ballStyleText;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	IEnumerator Load ()
	{
		
	
		
		yield return new WaitForSeconds(0.1f);
		
			// Loads by scene name, so TestScene03 must be in the build's scene list.
			Application.LoadLevel ("TestScene03");
	}
	/// <summary>
	/// Unmatched names leave currentUsedBat unchanged, but the label still shows the name passed
	/// in.
	/// </summary>
	public void Bats(string name)
	{
		switch (name) 
		{
		case "Plank" : GameConstants.currentUsedBat = BatVariations.WoodenPlank; break;
		case "Dhobi" : GameConstants.currentUsedBat = BatVariations.DhobiBat; break;
		case "Pipe" : GameConstants.currentUsedBat = BatVariations.MetalPipe; break;
		case "Plastic" : GameConstants.currentUsedBat = BatVariations.PlasticToy; break;	
		case "Rookie" : GameConstants.currentUsedBat = BatVariations.RookieBat; break;
		case "Super" : GameConstants.currentUsedBat = BatVariations.SuperBat; break;
		default : break;
		}	
		batText.text = name;
	}
	
	/// <summary>
	/// For example, "AirFill" selects SoftRubberBall; any unlisted name changes nothing but the
	/// label.
	/// </summary>
	public void Balls(string name)
	{
		switch (name) 
		{
		case "OverUsed" : GameConstants.currentUsedBall = BallVariations.OverUsedTennisBall; break;
		case "2Pattern" : GameConstants.currentUsedBall = BallVariations.TwoPatternBall; break;
		case "AirFill" : GameConstants.currentUsedBall = BallVariations.SoftRubberBall; break;
		case "HardRubber" : GameConstants.currentUsedBall = BallVariations.HardRubberBall; break;
		case "Best" : GameConstants.currentUsedBall = BallVariations.BestQualityCricketBall; break;
		default : break;
		}
		ballText.text = name;

	}
	
	/// <summary>
	/// Stumps follow the same pattern: four recognized names, and any other name only relabels.
	/// </summary>
	public void Stumps(string name)
	{
		switch (name) 
		{
		case "Stick" : GameConstants.CurrentUsedStumps = StumpVariations.Sticks;break;
		case "Basket" : GameConstants.CurrentUsedStumps = StumpVariations.Basket;break;
		case "Tyre" : GameConstants.CurrentUsedStumps = StumpVariations.Tyre;break;
		case "Brick" : GameConstants.CurrentUsedStumps = StumpVariations.Bricks;break;
		default : break;
		}
		
		stumpText.text = name;
	}
	
	/// <summary>
	/// Only updates the label; no game setting is changed here.
	/// </summary>
	public void SetStumpOut(bool isOn)
	{
		stumpActtext.text = isOn.ToString();
	}
	

	
	public void Play ()
	{	
		StartCoroutine(Load());
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
