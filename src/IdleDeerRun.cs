/*
 * Plays a looping surprise clip, then after 1.5 seconds moves the object toward RunTarget at speed
 * units per second, turning to face it and playing the run clip, and destroys it on arrival.
 */
using UnityEngine;

public class IdleDeerRun : MonoBehaviour {
	
	public Transform RunTarget;
	int counter = 0;
	public float speed;
	public AnimationClip Run;
	public AnimationClip Surprise;
	Transform _me;
	public Transform model;
	
	void Start () {
		model.GetComponent<Animation>()[Run.name].wrapMode = WrapMode.Loop;
		model.GetComponent<Animation>()[Surprise.name].wrapMode = WrapMode.Loop;
		GetComponent<Animation>().Play(Surprise.name);
		GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		
		if(!_me)
			_me = transform;
		
		Invoke("Counter",1.5f);
	}
	
	
	void Update () 
	{
		if(counter == 1){
			float step = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards(transform.position, RunTarget.position, step);
			_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(RunTarget.position - _me.position), Time.deltaTime * 9);
			GetComponent<Animation>().Play(Run.name);
		}
		
		// MoveTowards lands exactly on the target once a step covers the remaining distance, and
		// Vector3 equality also allows a tiny tolerance.
		if(transform.position == RunTarget.position){
			counter = 2;
			GameObject.Destroy(gameObject);
		}
	}
	
	void Counter(){
		counter = 1;
	}
}
