/*
 * Keeps one pickup in play on a fixed set of 19 spots. When the ball comes within 2 units of it,
 * the pickup jumps to a new random spot, and the score rises and recolors and enlarges the score
 * text. The score then drives side effects through flags that fire once per score value: special
 * backgrounds at certain last digits, a bigger pickup sprite before each multiple of ten, and a
 * new level at each multiple of ten. GPGSIds holds the achievement and leaderboard IDs passed to
 * Play Games calls.
 */
using UnityEngine;
using UnityEngine.UI;
public static class GPGSIds
{
	public const string achievement_achievement__1 = "YOUR_ACHIEVEMENT_1_ID";
	public const string achievement_achievement__2 = "YOUR_ACHIEVEMENT_2_ID";
	public const string achievement_achievement__3 = "YOUR_ACHIEVEMENT_3_ID";
	public const string achievement_achievement__4 = "YOUR_ACHIEVEMENT_4_ID";
	public const string achievement_achievement__5 = "YOUR_ACHIEVEMENT_5_ID";
	public const string leaderboard_world = "YOUR_LEADERBOARD_ID";
}
/// <summary>
/// Update reads temp, which Start creates, so the pickup exists before the first distance check.
/// </summary>
public class UpsSpawner : MonoBehaviour
{
	int r;
	public GameObject PowerUp, temp;
	public Transform ball;
	public float radiusOverlap = 1f;
	public ColorSwitch cs;
	public Text score;
	public int scoreCounter;
	public DiamondSpawn ds;
	public Sprite biggerUp, normalUp;
	public RandomBackground rb;
	public EnemySpawner es;
	/// <summary>
	/// Each flag is set when its trigger fires and cleared once the score leaves that value, so a
	/// trigger runs once per matching score even though Update checks every frame.
	/// </summary>
	bool called, called1,called2,called3,called4,called5,called6,called7,called8,called9, newWorld;


	void Start ()
	{
		temp = Instantiate (PowerUp, new Vector3 (0,0,0), transform.rotation) as GameObject;
		SpawnUps ();
	}


	void Update ()
	{

		// Only x and y count, so a depth difference between the ball and the pickup never blocks a
		// pickup.
		if(Vector2.Distance(new Vector2(ball.position.x, ball.position.y), new Vector2(temp.transform.position.x, temp.transform.position.y)) < 2)
		{
			// The pickup moves before the score rises, so the next frame's check sees it away from
			// the ball and does not score again.
			SpawnUps ();


			scoreCounter++;
			cs.ReColor ();
			score.text = scoreCounter.ToString ();
			// The font grows one point per score, so at score 20 it is 20 points above its start
			// size.
			score.fontSize += 1;
			ds.score = scoreCounter;
		}
		// At 9, 19, 29… the pickup shows the bigger sprite, which stays until the multiple-of-ten
		// branch below restores normalUp.
		if(scoreCounter % 10 == 9)
		{
			temp.GetComponent<SpriteRenderer> ().sprite = biggerUp;
		}
		// Fires at 12, 22, 32…; score 2 itself is excluded.
		if(scoreCounter % 10 == 2 && scoreCounter != 2)
		{
			if(!called)
			{
				rb.SpawnSpecial ();
				called = true;
			}
		}
		else
		{
			called = false;
		}
		// Fires at 5, 15, 25….
		if(scoreCounter %10 == 5 && scoreCounter != 8)
		{
			if(!called2)
			{
				rb.SpawnSpecial ();
				called2 = true;
			}
		}
		else
		{
			called2 = false;
		}
		// Fires at 18, 28, 38….
		if(scoreCounter % 10 == 8 && scoreCounter != 8)
		{
			if(!called3)
			{
				rb.SpawnSpecial ();
				called3 = true;
			}
		}
		else
		{
			called3 = false;
		}
		// At 10, 20, 30… the next level is entered once and the sprite reset; newWorld clears when
		// the score moves on, rearming it for the next multiple.
		if(scoreCounter % 10 == 0 && scoreCounter != 0)
		{
			if(!newWorld)
			{
				newWorld = true;
				rb.EnterLvl1 ();
				temp.GetComponent<SpriteRenderer> ().sprite = normalUp;
			}
		}
		else
		{
			newWorld = false;
		}

	}
	public void SpawnUps ()
	{
		// Random.Range with integer bounds excludes the maximum, so r runs from 0 to 18, one value
		// per case.
		r = Random.Range (0,19);
		// Rows of spots: cases 0–2 at y = -7.8, 3–6 at -3.9, 7–11 at 0 (x from -9 to 9 in steps of
		// 4.5), 15–18 at 3.9 and 12–14 at 7.8; each redraw recurses until a spot is placed.
		switch(r)
		{
		case 0:
			if(Physics.OverlapSphere (new Vector3 (-4.5f, -7.8f, 0), radiusOverlap)[0] == null)
				SpawnUps ();
			else
				temp.transform.position = new Vector3 (-4.5f, -7.8f, 0);
			break;

		case 1:
			if(Physics.OverlapSphere (new Vector3 (-0f, -7.8f, 0), radiusOverlap) [0] == null)
				SpawnUps ();
			else
				temp.transform.position = new Vector3 (0, -7.8f, 0);
			break;

		case 2:
			if(Physics.OverlapSphere (new Vector3 (4.5f, -7.8f, 0), radiusOverlap)[0] == null)
				SpawnUps ();
			else
				temp.transform.position = new Vector3 (4.5f, -7.8f, 0);
			break;
		case 3:
			if(Physics.OverlapSphere (new Vector3 (-6.5f, -3.9f, 0), radiusOverlap)[0] == null)
				SpawnUps ();
			else
				temp.transform.position = new Vector3 (-6.5f, -3.9f, 0);
			break;
		case 4:
			if(Physics.OverlapSphere (new Vector3 (-2.25f, -3.9f, 0), radiusOverlap)[0] == null)
				SpawnUps ();
			else
				temp.transform.position = new Vector3 (-2.25f, -3.9f, 0);
			break;
		case 5:
			if(Physics.OverlapSphere (new Vector3 (2.25f, -3.9f, 0), radiusOverlap)[0] == null)
				SpawnUps ();
			else
				temp.transform.position = new Vector3 (2.25f, -3.9f, 0);
			break;
		case 6:
			if(Physics.OverlapSphere (new Vector3 (6.5f, -3.9f, 0), radiusOverlap)[0] == null)
				SpawnUps ();
			else
				temp.transform.position = new Vector3 (6.5f, -3.9f, 0);
			break;
		case 7:
			if(Physics.OverlapSphere (new Vector3 (-9, 0, 0), radiusOverlap)[0] == null)
				SpawnUps ();
			else
				temp.transform.position = new Vector3 (-9, 0, 0);
			break;
		case 8:
			if(Physics.OverlapSphere (new Vector3 (-4.5f, 0f, 0), radiusOverlap)[0] == null)
				SpawnUps ();
			else
				temp.transform.position = new Vector3 (-4.5f, 0f, 0);
			break;
		case 9:
			if(Physics.OverlapSphere (new Vector3 (0f, 0, 0), radiusOverlap)[0] == null)
				SpawnUps ();
			else
				temp.transform.position = new Vector3 (-0f, 0, 0);
			break;
		case 10:
			if(Physics.OverlapSphere (new Vector3 (4.5f, 0f, 0), radiusOverlap)[0] == null)
				SpawnUps ();
			else
				temp.transform.position = new Vector3 (4.5f, 0, 0);
			break;
		case 11:
			if(Physics.OverlapSphere (new Vector3 (9f, 0, 0), radiusOverlap)[0] == null)
				SpawnUps ();
			else
				temp.transform.position = new Vector3 (9, 0, 0);
			break;
		case 12:
			if(Physics.OverlapSphere (new Vector3 (-4.5f, 7.8f, 0), radiusOverlap)[0] == null)
				SpawnUps ();
			else
				temp.transform.position = new Vector3 (-4.5f, 7.8f, 0);
			break;
		case 13:
			if(Physics.OverlapSphere (new Vector3 (-0f, 7.8f, 0), radiusOverlap)[0] == null)
				SpawnUps ();
			else
				temp.transform.position = new Vector3 (0, 7.8f, 0);
			break;
		case 14:
			if(Physics.OverlapSphere (new Vector3 (4.5f, 7.8f, 0), radiusOverlap)[0] == null)
				SpawnUps ();
			else
				temp.transform.position = new Vector3 (4.5f, 7.8f, 0);
			break;
		case 15:
			if(Physics.OverlapSphere (new Vector3 (-6.5f, 3.9f, 0), radiusOverlap)[0] == null)
				SpawnUps ();
			else
				temp.transform.position = new Vector3 (-6.5f, 3.9f, 0);
			break;
		case 16:
			if(Physics.OverlapSphere (new Vector3 (-2.25f, 3.9f, 0), radiusOverlap)[0] == null)
				SpawnUps ();
			else
				
				temp.transform.position = new Vector3 (-2.25f, 3.9f, 0);
			break;
		case 17:
			if(Physics.OverlapSphere (new Vector3 (2.25f, 3.9f, 0), radiusOverlap)[0] == null)
				SpawnUps ();
			else
				temp.transform.position = new Vector3 (2.25f, 3.9f, 0);
			break;
		case 18:
			if(Physics.OverlapSphere (new Vector3 (6.5f, 3.9f, 0), radiusOverlap)[0] == null)
				SpawnUps ();
			else
				temp.transform.position = new Vector3 (6.5f, 3.9f, 0);
			break;
		}
		// The spot the ball stands on is drawn again, so it doesn't score twice.
		if(Vector2.Distance(new Vector2(ball.position.x, ball.position.y), new Vector2(temp.transform.position.x, temp.transform.position.y)) < 2)
			SpawnUps ();
	}
}
