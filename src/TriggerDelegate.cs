using UnityEngine;
using UnityEngine.Events;
public class TriggerDelegate : MonoBehaviour {

	//called when collider enter or exits
	public UnityEvent enterDelegate;	//on begin
	public UnityEvent exitDelegate;		//on end

	//collider tag to detect
	public string tag = "Player";
	//trigger
	void  OnTriggerEnter ( Collider col  ){
		// Only colliders tagged with the tag field fire the event; all others are ignored.
		if(col.tag == tag && enterDelegate != null){
			enterDelegate.Invoke();
		}
	}
	void  OnTriggerExit (Collider col ) {
		if(col.tag == tag && exitDelegate != null){
			exitDelegate.Invoke();
		}
	}
}
