using UnityEngine;

public class FPSInputController : MonoBehaviour {
	
	// Read by the deer, which start running once the player attacks.
	public static bool attack;
	
	
	void Start () {
		// Statics survive scene loads, so each level starts with no attack.
		attack = false;
	}
	
	
	void Update () {
		if(Input.GetButtonDown("Fire1")){
			attack = true;
		}
	}
}
