/*
 * Turns mouse-button presses into batting shots. Update records where button 0 went down and
 * measures the drag on release. A short drag counts as a Tap; a longer one is normalized and
 * sorted into a direction by comparing its x and y against swipeErrorValue. SwipeAction then maps
 * the direction to a BatsmanShots value on matchPlayer, unless the batsman is busy or the game is
 * paused.
 */
using UnityEngine;

public class SwipeControl : MonoBehaviour {
	public enum SwipeDirection
	{
		Left,
		LeftUp,
		Up,
		RightUp,
		Right,
		Tap
		
	};
	
	public Vector2 firstTouchPos, endTouchPos, currentSwipePos; 
	public float swipeErrorValue;
	public float minSwipeLength;
	
	public MatchPlay matchPlayer;
	
	public SwipeDirection  swipeDir;
	
	
	// Use this for initialization
	void Start () {
		
	}
	void SwipeAction ( SwipeDirection sDir)
	{

				if (!MatchPlay.bBatsmanBusy && !GameConstants.isPaused) {
						// The flag is set before the shot, so later swipes are ignored while it
						// remains true.
						MatchPlay.bBatsmanBusy = true;
						switch (sDir) {				
						case SwipeDirection.Left:
								matchPlayer.PlayBatsmanShot (BatsmanShots.Hook);
								break;
						case SwipeDirection.LeftUp:
								matchPlayer.PlayBatsmanShot (BatsmanShots.OnDrive);
								break;
						case SwipeDirection.Right:
								matchPlayer.PlayBatsmanShot (BatsmanShots.SquareCut);
								break;
						case SwipeDirection.RightUp:
								matchPlayer.PlayBatsmanShot (BatsmanShots.CoverDrive);
								break;
						case SwipeDirection.Up:
								matchPlayer.PlayBatsmanShot (BatsmanShots.StraightDrive);
								break;
						case SwipeDirection.Tap:
								matchPlayer.PlayBatsmanShot (BatsmanShots.Defense);
								break;
						default:
								matchPlayer.PlayBatsmanShot (BatsmanShots.Stance);
								break;
			
						}
				}
	}
	
	
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			firstTouchPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
			Debug.Log("FirstTouchPos01: " + firstTouchPos);
		} 	
		if (Input.GetMouseButtonUp(0))
		{
			endTouchPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);			
			currentSwipePos = new Vector2(endTouchPos.x -  firstTouchPos.x ,endTouchPos.y -  firstTouchPos.y);
			// The start point is reset to top-center after each release, so a release with no
			// prior press measures from there.
			firstTouchPos = new Vector2(Screen.width/2, Screen.height);
			Debug.Log ("FirstTouchPos-Reset: " + firstTouchPos);
			// minSwipeLength is in screen pixels, because the delta has not been normalized yet.
			if(currentSwipePos.magnitude < minSwipeLength)
			{
				Debug.Log("Swipe Magnitude" + currentSwipePos.magnitude);
				SwipeAction(SwipeDirection.Tap);
				return;
			}
			
			currentSwipePos.Normalize();
			
			// Branch order decides overlaps. With swipeErrorValue 0.5, a drag of (60, 80)
			// normalizes to (0.6, 0.8), fails Up and Right because both parts exceed 0.5, and
			// lands in RightUp.
			if((currentSwipePos.y > 0) && (currentSwipePos.x <= swipeErrorValue && currentSwipePos.x >= -swipeErrorValue)) 
		   	{
				Debug.Log ("Up");
				SwipeAction(SwipeDirection.Up);
			} 
		   	else if((currentSwipePos.x > 0) && (currentSwipePos.y <= swipeErrorValue && currentSwipePos.y >= -swipeErrorValue)) 
			{
				Debug.Log ("Right");
				SwipeAction(SwipeDirection.Right);
				
			} 
			else if ( (currentSwipePos.x < 0 ) && (currentSwipePos.y <= swipeErrorValue && currentSwipePos.y >= -swipeErrorValue ) ) 
			{
				Debug.Log ("Left");
				SwipeAction(SwipeDirection.Left);
				
			}
			else if ( (currentSwipePos.x > 0 && currentSwipePos.y > 0) && (currentSwipePos.x > swipeErrorValue && currentSwipePos.y > swipeErrorValue ) ) 
			{
				Debug.Log ("RightUp");
				SwipeAction(SwipeDirection.RightUp);
				
			}
			else if ( (currentSwipePos.x < 0 && currentSwipePos.y > 0 ) && (currentSwipePos.x < -swipeErrorValue && currentSwipePos.y > swipeErrorValue ) ) 
			{
				Debug.Log ("LeftUp");
				SwipeAction(SwipeDirection.LeftUp);
			}
			else if ( (currentSwipePos.x > 0 && currentSwipePos.y < 0) && (currentSwipePos.x > swipeErrorValue && currentSwipePos.y < -swipeErrorValue ) ) 
			{
				// Downward diagonals reuse Right and Left; a swipe straight down, with x inside
				// the error band, matches no branch and plays nothing.
				Debug.Log ("Right");
				SwipeAction(SwipeDirection.Right);
				
			} 
			else if ((currentSwipePos.x < 0 && currentSwipePos.y < 0 ) && (currentSwipePos.x < -swipeErrorValue && currentSwipePos.y < -swipeErrorValue ) )
			{
				Debug.Log ("Left");
				SwipeAction(SwipeDirection.Left);
			} 
		}
}
}
