using UnityEngine;

public class DiamondSpawn : MonoBehaviour {

	public GameObject Diamond;
	public Transform[] spots;
	public int score;
	int lastScore;

	// Update is called once per frame
	void Update () {
		// Every new score puts a diamond on a random tile.
		if (score != lastScore) {
			lastScore = score;
			Instantiate (Diamond, spots[Random.Range (0, spots.Length)].position, Quaternion.identity);
		}
	}
}
