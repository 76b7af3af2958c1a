using UnityEngine;

/// <summary>
/// Sits on the player. The left and right buttons call it.
/// </summary>
public class GameController : MonoBehaviour {
	public static GameController me;

	// Use this for initialization
	void Start () {
		me = this;
	}

	public void LeftButton(){
		transform.Translate (Vector3.left);
	}

	public void RightButton(){
		transform.Translate (Vector3.right);
	}
}
