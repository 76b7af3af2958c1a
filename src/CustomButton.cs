using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class CustomButton : MonoBehaviour, IPointerDownHandler {
	public bool isLeft;

	/// <summary>
	/// Acts on press, not on release. isLeft decides which of the two handlers runs.
	/// </summary>
	public void OnPointerDown(PointerEventData eventData){
		if (isLeft) {
			GameController.me.LeftButton();
		}else{
			GameController.me.RightButton();
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
