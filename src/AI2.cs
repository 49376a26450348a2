/*
 * Serializable holder for one route Transform, editable in the Inspector.
 */
using UnityEngine;

[System.Serializable]//徘徊コース設定
public class AI2{
	public Transform route;
}
