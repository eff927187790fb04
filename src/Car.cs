/*
 * Drives a NavMeshAgent car through a waypoint graph. Start faces the car toward the first
 * successor of its starting waypoint. Each Update checks arrival within 5 units and then heads to
 * a randomly chosen successor. Speed depends on inBrakeZone.
 */
using UnityEngine;

public class Car : MonoBehaviour {

	//for AI
	public Transform current_wp;

	public bool inBrakeZone;

	private NavMeshAgent navMeshAgent;
	private	WP wp;

	void Start ()
	{
		//setup nav mesh
		navMeshAgent = GetComponent<NavMeshAgent>();

		//show car along wp
		wp= current_wp.GetComponent<WP>();
		// Without a WP component the editor pauses and wp stays null, so Update never picks
		// another waypoint.
		if( wp == null){
			print( name + " "+ current_wp.parent?.name + " " + current_wp.name + " wp=null" );
			Debug.Break();
			return;
		}
		if(wp.next_wps.Length > 0 && wp.next_wps[0] != null){
			transform.forward = wp.next_wps[0].position - transform.position;
		}
	}

	void  Update (){
		float distance;

		//move
		if( !navMeshAgent.pathPending){
			distance = navMeshAgent.remainingDistance;
		}else {
			distance =(current_wp.position - transform.position).sqrMagnitude;
		}
						
		bool arrived_to_wp = distance <5;
		bool has_next_wps = wp != null && wp.next_wps.Length >0;

		if(arrived_to_wp && has_next_wps){
			//New wp selection
			int next_wp_id = Random.Range(0, current_wp.GetComponent<WP>().next_wps.Length );
			Transform _next_wp = current_wp.GetComponent<WP>().next_wps[ next_wp_id ];
			// A null entry leaves the current waypoint unchanged, so the next frame draws again.
			if(_next_wp == null ){
				print( name +" _next_wp==null "+"current_wp.name="+ current_wp.parent?.name+" "+current_wp.name  );

			}else{
				current_wp =  _next_wp;
				wp= current_wp.GetComponent<WP>();
				navMeshAgent.SetDestination( current_wp.position );
			}
		}

		if(inBrakeZone ){
			navMeshAgent.speed = 8;
		}else{
			navMeshAgent.speed = 15;
		}
	}
}
