using UnityEngine;

public class PatrolBehavior : MonoBehaviour {
	
	public Transform[] points;
	public float speed;
	int current = 0;
	
	
	void Update () 
	{
		// Walks toward the current patrol point while turning to face it, then on to the next one.
		Transform target = points[current];
		float step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards(transform.position, target.position, step);
		if(transform.position == target.position){
			current = (current + 1) % points.Length;
		}
		else{
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target.position - transform.position), Time.deltaTime * 9);
		}
	}
}
