using UnityEngine;

public class MapRoutetScript : MonoBehaviour
{
	// Use this for initialization
	private void Awake () {
		
		// (1) renderer クラスを取得して
		Renderer renderer = gameObject.renderer;
		
		// (2) enabled のON/OFFを切り替える
		renderer.enabled = true;
	}
	
	private void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	
	// コライダが何かに触れたときに呼ばれる関数
	void OnTriggerEnter(Collider other) 
	{
		if (other.tag=="Player") {
			//自分を透過する
			Renderer renderer = gameObject.renderer;
			// Only the renderer is disabled, so the trigger still fires on later passes and the
			// marker stays hidden.
			renderer.enabled = false;
		}
	}
}
