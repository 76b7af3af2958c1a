/*
 * Shows the score text and cycles its color through cl, stepping to the next entry every 16 Update
 * calls and wrapping to index 0 after the last. The static me, set in Start, gives other code
 * access to setText.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class ManagerCanvasGame : MonoBehaviour {
	public Text score;

	public static ManagerCanvasGame me;

	public Color[] cl = new Color[] {
		Color.blue,
		Color.cyan,
		Color.gray,
		Color.gray,
		Color.green,
		Color.grey,
		Color.red,
		Color.white,
		Color.yellow
	};

	int count = 0;
	int index = 0;

	// Use this for initialization
	void Start () {
		me = this;
	}

	public void setText(string Tscore){
		score.text = Tscore;
	}

	// Update is called once per frame
	void Update () {
		count++;

		if (count > 15) {
			index++;

			if (index > cl.Length-1) {
				index = 0;
			}
			count = 0;
			score.color = cl [index];
		}
	}
}
