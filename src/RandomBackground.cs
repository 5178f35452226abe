/*
 * Swaps the background for a random sprite from backgrounds, and clones a random special at this
 * object's position and rotation.
 */
using UnityEngine;

public class RandomBackground : MonoBehaviour {

	public SpriteRenderer background;
	public Sprite[] backgrounds;
	public GameObject[] specials;

	//New level, new background.
	public void EnterLvl1 () {
		background.sprite = backgrounds[Random.Range (0, backgrounds.Length)];
	}

	public void SpawnSpecial () {
		Instantiate (specials[Random.Range (0, specials.Length)], transform.position, transform.rotation);
	}
}
