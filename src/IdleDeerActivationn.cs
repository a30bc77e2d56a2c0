/*
 * Keeps the run script disabled until FPSInputController.attack becomes true, then enables it.
 */
using UnityEngine;

public class IdleDeerActivationn : MonoBehaviour {
	
	public IdleDeerRun RunDeer;
	
	
	void Start () {
		RunDeer.enabled = false;
	}
	
	
	void Update () {
		if(FPSInputController.attack){
			if(RunDeer != null){
				RunDeer.enabled = true;
			}
		}
	}
}
