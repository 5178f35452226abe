using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Turns quick touch swipes into one of six fixed jumps of Ball.
/// </summary>
public class SwipeDetector : MonoBehaviour {
	Vector2 fingerStartPos = Vector2.zero;
	Vector2 fingerEndPos = Vector2.zero;
	float minSwipeDist = 50f;
	float maxSwipeTime = 0.5f;
	float fingerStartTime;
	bool isSwipe;
	public GameObject Ball;


	// Update is called once per frame
	void Update () {
		//You have a touch and an action.
	    if(Input.touchCount > 0){
			foreach(Touch touch in Input.touches) {
				switch(touch.phase) {
				//Action PHASE 1
				case TouchPhase.Began:
					isSwipe = true;
					fingerStartTime = Time.time;
					fingerStartPos = touch.position;
					break;
				//Action PHASE 2
				case TouchPhase.Canceled:
					isSwipe=false;
					break;
				//Action PHASE 3
				case TouchPhase.Ended:
					fingerEndPos=touch.position;
					
					//Checking the distance and swipe
					float gestureTime = Time.time - fingerStartTime;
					float gestureDist = (touch.position - fingerStartPos).magnitude;
					
					// A swipe must be longer than 50 pixels and shorter than 0.5 seconds, and it
					// must not have been cancelled since it began.
					if (isSwipe && gestureTime < maxSwipeTime && gestureDist > minSwipeDist) {
						Vector2 direction = touch.position- fingerStartPos;
						Vector2 swipeType = Vector2.zero;
						// Whichever axis moved more wins; a tie counts as vertical.
						if (Mathf.Abs(direction.x) > Mathf.Abs(direction.y)) {
							// the swipe is horizontal:
							swipeType = Vector2.right * Mathf.Sign(direction.x);
						} else {
							// the swipe is vertical:
							swipeType = Vector2.up * Mathf.Sign(direction.y);
						}
						
						// A horizontal swipe is a straight left or right move of 4.5 units.
						if (swipeType.x != 0.0f) {
							//Right
							if (swipeType.x > 0.0f) {
								Right ();
							}
							//Left
							if (swipeType.x < 0.0f) {
								Left ();
							}
						}
						
						if (swipeType.y != 0.0f) {
							//Up
							if (swipeType.y > 0.0f) {
								//Up Right
								if(fingerStartPos.x-fingerEndPos.x < 0){
									UpRight();
								}
								//Up Left
								if(fingerStartPos.x-fingerEndPos.x > 0){
									UpLeft();
								}
							}
							//Down
							if (swipeType.y < 0.0f) {
								//Down right
								if(fingerStartPos.x-fingerEndPos.x < 0){
									DownRight();
								}
								//Down left
								if(fingerStartPos.x-fingerEndPos.x > 0){
									DownLeft();
								}
							}
						}
					break;
					}
				break;
				}
			}
		}
    }

	//Swiping Up Left
	void UpLeft(){
		// The diagonal jumps are half the horizontal 4.5 on x plus 3.9 on y, a length of about 4.5
		// as well, so all six moves are the same distance apart. z is always reset to 0.
		Ball.transform.position=new Vector3(Ball.transform.position.x-2.25f, Ball.transform.position.y+3.9f,0);
	}

	//Swiping Up Right
	void UpRight(){
		Ball.transform.position=new Vector3(Ball.transform.position.x+2.25f, Ball.transform.position.y+3.9f,0);
	}

	//Swiping Left
	void Left(){
		Ball.transform.position=new Vector3(Ball.transform.position.x-4.5f, Ball.transform.position.y,0);
	}

	//Swiping Right
	void Right(){
		Ball.transform.position=new Vector3(Ball.transform.position.x+4.5f, Ball.transform.position.y,0);
	}

	//Swiping Down Left
	void DownLeft(){
		Ball.transform.position=new Vector3(Ball.transform.position.x-2.25f, Ball.transform.position.y-3.9f,0);
	}

	//Swiping Down Right
	void DownRight(){
		Ball.transform.position=new Vector3(Ball.transform.position.x+2.25f, Ball.transform.position.y-3.9f,0);
	}


}
