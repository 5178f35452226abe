using UnityEngine;

public class ColorSwitch : MonoBehaviour {

	public SpriteRenderer[] sprites;
	public Color[] colors;
	public bool dead;

	// Gives every sprite one colour picked at random; a finished run keeps its colours.
	public void ReColor () {
		if (!dead) {
			Color c = colors[Random.Range (0, colors.Length)];
			foreach (SpriteRenderer sprite in sprites) {
				sprite.color = c;
			}
		}
	}
}
