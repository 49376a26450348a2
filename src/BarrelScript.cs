/*
 * Reacts to objects hitting a barrel, matched by their names. Any barrel destroys incoming bullets
 * with a hit sound. BarrelRed, and BarrelYellow when a flame hits it, is destroyed and replaced by
 * prefab at the same position and rotation.
 */
using UnityEngine;

public class BarrelScript : MonoBehaviour {
	public Transform prefab;
	AudioClip seClipShootHit;
	// Use this for initialization
	void Start () {
		string seName = "SE/tm2_shoot001";
		// The hit sound is loaded from Resources once at start and reused for every bullet impact.
		seClipShootHit = Resources.Load(seName,typeof(AudioClip)) as AudioClip;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void FixedUpdate(){

	}
	void OnCollisionEnter(Collision other){
		if(other.gameObject.name=="Bullet(Clone)"){
			AudioSource.PlayClipAtPoint(seClipShootHit, this.transform.position, GameData.SeVolume);
			Destroy(other.gameObject);
			if(gameObject.name=="BarrelRed"){
				Destroy(other.gameObject);
				Destroy(this.gameObject);
				Instantiate(prefab,this.transform.position,this.transform.rotation);
			}
		}
		if(other.gameObject.name=="Dagger"&&gameObject.name=="BarrelRed"){
			Destroy(other.gameObject);
			Destroy(this.gameObject);
			Instantiate(prefab,this.transform.position,this.transform.rotation);
		}
		// Flames are the only thing that also breaks BarrelYellow, and the flame object itself is
		// left in place.
		if(other.gameObject.name=="Flame(Clone)"){
			if(gameObject.name=="BarrelRed"||gameObject.name=="BarrelYellow"){
				Destroy(this.gameObject);
				Instantiate(prefab,this.transform.position,this.transform.rotation);
			}
		}
		if(other.gameObject.name=="Ball"&&gameObject.name=="BarrelRed"){
			Destroy(this.gameObject);
			Instantiate(prefab,this.transform.position,this.transform.rotation);
		}
		if (other.gameObject.name=="Needle"&&gameObject.name=="BarrelRed"){
			Destroy (other.gameObject);
			Destroy(this.gameObject);
			Instantiate(prefab,this.transform.position,this.transform.rotation);
		}
	}
}
