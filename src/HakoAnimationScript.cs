using UnityEngine;

public class HakoAnimationScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		//キーを入れる
		if(Mathf.Abs(Input.GetAxisRaw("Vertical")*GameData.VerticalInvert)+Mathf.Abs(Input.GetAxisRaw("Horizontal")*GameData.HorizontalInvert)>0)
		{
			// Any nonzero stick or key input on either axis counts as walking, and the invert
			// factors are removed by taking the absolute value.
			animation.Play("motion_Walk");
		}
		else
		{
			animation.Play("motion_Idle");
		}
	}
}
