/*
 * Starts the deer patrolling with its run script off; once FPSInputController.attack is true,
 * switches patrol off and run on.
 */
using UnityEngine;

public class IdleDeerActivation : MonoBehaviour {
	
	public PatrolBehavior PatrolDeer;
	public IdleDeerRun RunDeer; 
	
	
	void Start () {
		PatrolDeer.enabled = true;
		RunDeer.enabled = false;		
	}
	
	
	void Update () {
		if(FPSInputController.attack){
			if(PatrolDeer != null){
				PatrolDeer.enabled = false;
			}
			
			if(RunDeer != null){
				RunDeer.enabled = true;
			}
		}
	}
}
