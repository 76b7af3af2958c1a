/*
 * Scrolls a column of background sprites downward and recycles them into an endless loop. Start
 * stacks listBg[1] and listBg[2] below listBg[0] and puts potem at listBg[0]'s bottom edge. Update
 * moves every sprite down and lifts a sprite that has left the screen above the others.
 */
using UnityEngine;
using System.Collections.Generic;
public class ControlBg : MonoBehaviour {
	public List<GameObject> listBg;
	public static float YLimit;
	public GameObject potem;

	float range;

	// Use this for initialization
	void Start () {
		Vector2 r = new Vector2 (Screen.width, 0);
		Vector2 pos = Camera.main.ScreenToWorldPoint (r);
		// World-space y of the screen's bottom edge.
		YLimit = pos.y;

		float min = listBg [0].GetComponent<SpriteRenderer> ().bounds.min.y;
		float center = listBg [0].GetComponent<SpriteRenderer> ().bounds.center.y;

		// Half of listBg[0]'s height. With equal-height sprites, placing a center one range below
		// another's bottom makes the two touch.
		this.range = center - min;

		Vector3 p1 = listBg[1].transform.position;
		Vector3 p2 = listBg[2].transform.position;
		Vector3 p3 = potem.transform.position;
		p3.y = min;
		potem.transform.position = p3;
		p1.y = min - range;
		listBg[1].transform.position = p1;

		p2.y = listBg[1].GetComponent<SpriteRenderer> ().bounds.min.y - range;
		listBg[2].transform.position = p2;
	}

	public static bool I_Can_See(GameObject g){
		if (g==null) {
			return false;
		}

		Plane[] planes = GeometryUtility.CalculateFrustumPlanes(Camera.main);
		if (GeometryUtility.TestPlanesAABB(planes, g.GetComponent<Renderer>().bounds)) {
			return true;
		} else{
			return false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		int indexHigh = -1;
		int indexLow = -1;

		int count = listBg.Count;
		for (int i = 0; i < count; i++) {
			listBg[i].transform.Translate(Vector3.down * Time.deltaTime * 3f);
			float max = listBg[i].GetComponent<SpriteRenderer>().bounds.max.y;
			if (max < YLimit) {
				int low = i + 1;
				if (low > count - 1) {
					low = 0;
				}

				// Only the first off-screen sprite in a frame is moved. Its successor in the list
				// (wrapping from the last to 0) is the topmost sprite, so it lands directly above
				// that one.
				if (indexHigh==-1) {
					indexHigh = i;
					indexLow = low;
				}
			}
		}

		if (indexHigh!=-1 && indexLow!=-1) {
			Vector3 p = listBg[indexHigh].transform.position;
			p.y = listBg[indexLow].GetComponent<SpriteRenderer>().bounds.max.y + range;
			listBg[indexHigh].transform.position = p;
		}
	}
}
