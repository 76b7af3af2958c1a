/*
 * Cycles the text color through cl, advancing one entry every 16 Update calls (count runs 1 to 16,
 * then resets) and wrapping to index 0 after the last.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class ManagerCanvasStart : MonoBehaviour {
	public Text text;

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

	// Update is called once per frame
	void Update () {
		count++;

		if (count > 15) {
			index++;

			if (index > cl.Length-1) {
				index = 0;
			}
			count = 0;
			text.color = cl [index];
		}
	}
}
