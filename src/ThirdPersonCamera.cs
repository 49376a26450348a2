using UnityEngine;

/// <summary>
/// プレイヤーの後ろからのカメラ（描画はしないので、ゴールで取得されるだけ）
/// </summary>
public class ThirdPersonCamera : MonoBehaviour
{
}
