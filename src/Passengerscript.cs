/*
 * Walks a passenger to the nearer of the bus's two doors and boards it. On start it fills in a
 * missing bus by tag and missing doors by name, then picks the closer door. Each frame it moves
 * toward that door and plays the walk animation for its gender. Once within 2 units, it parents
 * itself to the bus and deactivates.
 */
using UnityEngine;

public class Passengerscript : MonoBehaviour
{
	public enum gender{Male,Female};
	public GameObject bus;
	public Transform[] busDoor;
	public int moveToward;
	public float speedMoving;
	public bool inBus;
	public bool destReached;
	float time;
	public float disappearAfter;
	public float stopDistance;
	public gender Gender;


	void Start ()
	{
		
		if (bus == null)
			bus = GameObject.FindGameObjectWithTag ("Player");
		
		// busDoor needs at least two slots. Any empty slot is filled from the scene objects named
		// Door1 and Door2.
		if (busDoor [0] == null)
			busDoor [0] = GameObject.Find ("Door1").transform;
		if (busDoor [1] == null)
			busDoor [1] = GameObject.Find ("Door2").transform;
		
		if (Vector3.Distance (transform.position, busDoor [0].position) < Vector3.Distance (transform.position, busDoor [1].position))
			moveToward = 0;
		else
			moveToward = 1;
		
	}

	
	void Update ()
	{
		if (Vector3.Distance (transform.position, busDoor [moveToward].position) > 2 && inBus == false) {

			transform.position = Vector3.MoveTowards (transform.position, busDoor [moveToward].position, Time.deltaTime * speedMoving);
			if (Gender == gender.Female) {
				
				GetComponent<Animation>().Play("walk");
			} else {
				GetComponent<Animation>().Play("maleWalk");

			}
			transform.LookAt (busDoor [moveToward]);

			// While the passenger walks, the bus's x and z velocity is zeroed every frame so the
			// bus stays put. The y velocity is kept, so gravity still acts on the bus.
			Vector3 velocity = bus.GetComponent<Rigidbody>().velocity;
			velocity.z = 0f;
			velocity.x = 0f;
			bus.GetComponent<Rigidbody>().velocity = velocity;

		} else if (Vector3.Distance (transform.position, busDoor [moveToward].position) <= 2 && inBus == false) {

			inBus = true;
			transform.parent = bus.transform;
			gameObject.SetActive (false);
		} else if (inBus == true) {

			if (Gender == gender.Female) {
					
				GetComponent<Animation>().Play("walk");
			} else {

				GetComponent<Animation>().Play("maleWalk");

			}	

		} else if (disappearAfter > time) {
			
			time += Time.deltaTime;

		if (Gender == gender.Female) {

			GetComponent<Animation>().Play("idle");
		} else {

			GetComponent<Animation>().Play("maleIdle");

		}
			destReached = true;

		} else {

			gameObject.SetActive (false);
		}
	}
	
}
