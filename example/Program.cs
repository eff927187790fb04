// Does the engine's part for src/: a scene, Start, Update and triggers.
using System.Numerics;
using UnityEngine;

var wps = new WP[4];
for (int i = 0; i < 4; i++) {
	var wp = new GameObject("WP" + i) { tag = "NewWP" };
	// The corners of a 40-unit square: WP0 (0,0,0), WP1 (40,0,0), WP2 (40,0,40), WP3 (0,0,40).
	wp.transform.position = new Vector3(i is 1 or 2 ? 40 : 0, 0, i > 1 ? 40 : 0);
	wps[i] = wp.AddComponent<WP>();
}
for (int i = 0; i < 4; i++)
	wps[i].next_wps = new[] { wps[(i + 1) % 4].transform };

// The trigger lambdas capture this variable, so it is set to each car in turn before that car's
// trigger messages go out.
Car car = null;
var zone = wps[2].gameObject;
var brake = zone.AddComponent<TriggerDelegate>();
brake.enterDelegate = () => car.inBrakeZone = true;
brake.exitDelegate = () => car.inBrakeZone = false;

var prefab = new GameObject("Car") { tag = "Player" };
prefab.AddComponent<Car>();
prefab.AddComponent<NavMeshAgent>();
prefab.AddComponent<Collider>();
// Taken out of the scene so the tag search below finds only the spawned copies, not the prefab.
GameObject.scene.Remove(prefab);

var spawner = new GameObject("Spawner");
var bots = spawner.AddComponent<CreateBotsOnWP>();
bots.cars = new[] { prefab };
bots.k = args.Length > 0 ? int.Parse(args[0]) : 2;
spawner.SendMessage("Start");
var cars = GameObject.FindGameObjectsWithTag("Player");
foreach (var c in cars)
	c.SendMessage("Start");

for (int frame = 1; frame <= 100; frame++)
	foreach (var c in cars) {
		car = c.GetComponent<Car>();
		c.SendMessage("Update");
		// Physics: WP2's trigger reaches 10 units.
		bool inside = (c.transform.position - zone.transform.position).sqrMagnitude < 100;
		// A message goes only when the distance test and the car's flag disagree, so each crossing
		// sends one enter or exit.
		if (inside != car.inBrakeZone)
			zone.SendMessage(inside ? "OnTriggerEnter" : "OnTriggerExit", c.GetComponent<Collider>());
		if (frame % 10 == 0)
			MonoBehaviour.print($"frame {frame}: {c.name} at {c.transform.position.ToString("0.#")} to {car.current_wp.name}, speed {c.GetComponent<NavMeshAgent>().speed}");
	}
