using UnityEngine;

public class WP : MonoBehaviour {

	//waypoints a car may drive to from here
	public Transform[] next_wps;
}
