/*
 * Each frame the player is moved over the ground plane from the raw Horizontal and Vertical axes,
 * multiplied by the invert fields, and turned to face the way it moves. Holding Fire4 doubles the
 * speed unless walkOnlyFlg is set. Hits on objects tagged "Wall" during the frame's move are
 * counted into wallNo. playerStop pauses control, and Congratulate stops it for good.
 */
using UnityEngine;

/// <summary>
/// プレイヤーの移動。Horizontal と Vertical（反転の設定をかける）で地面の上を歩き、Fire4 で走る。
/// </summary>
public class ThirdPersonController : MonoBehaviour
{
	//歩く速さ（走ると2倍）
	public float walkSpeed = 6.0f;
	//走れない（変身中）
	public bool walkOnlyFlg;
	//操作を止める
	public bool playerStop;
	//押しつけている壁の数
	public int wallNo;
	//カメラの反転
	public int horizontalInvert = 1;
	public int verticalInvert = 1;

	private CharacterController controller;
	private bool congratulated;
	private int wallHit;

	void Awake()
	{
		controller = GetComponent<CharacterController>();
	}

	void Update()
	{
		// The counter is cleared before Move because OnControllerColliderHit fires during
		// controller.Move. wallNo therefore counts only this frame's wall hits, and it is zero
		// whenever movement is stopped.
		wallHit = 0;
		if(playerStop || congratulated)
		{
			wallNo = 0;
			return;
		}
		Vector3 direction = new Vector3(Input.GetAxisRaw("Horizontal") * horizontalInvert, 0, Input.GetAxisRaw("Vertical") * verticalInvert);
		// Input below 0.1 in magnitude is ignored. Normalizing the direction keeps diagonals from
		// being faster: (1, 0, 1) has a magnitude of 1.41 but moves at the same speed as (1, 0,
		// 0).
		if(direction.magnitude > 0.1f)
		{
			direction = direction.normalized;
			float speed = walkSpeed;
			if(!walkOnlyFlg && Input.GetButton("Fire4"))
			{
				speed = walkSpeed * 2;
			}
			transform.rotation = Quaternion.LookRotation(direction);
			controller.Move(direction * speed * Time.deltaTime);
		}
		wallNo = wallHit;
	}

	void OnControllerColliderHit(ControllerColliderHit hit)
	{
		if(hit.gameObject.tag == "Wall")
		{
			wallHit++;
		}
	}

	//クリアのポーズ（これ以降は動かない）
	public void Congratulate()
	{
		// Nothing clears this flag, so the player stays stopped for the rest of the object's life.
		congratulated = true;
	}
}
