/*
 * Spawns one of four prefabs at this object's position when a gamepad face button is pressed, but
 * only while no object tagged "Amulet" exists. Each frame it recounts tagged objects, logs the
 * count, and maps each button to its own prefab.
 */
using UnityEngine;

[RequireComponent (typeof(AudioSource))]

public class Amulet : MonoBehaviour {
	public GameObject red;
	public GameObject blue;
	public GameObject green;
	public GameObject yellow;
	
	int tagc;

	public bool frg;
	
	// Use this for initialization
	void Start () {
		

	}
	
	// Update is called once per frame
	void Update () {

		tagc = GameObject.FindGameObjectsWithTag("Amulet").Length;
		Debug.Log(tagc);

		// A spawned object only blocks further spawns if it carries the Amulet tag, since the
		// count is rebuilt every frame.
		if(tagc == 0){
		if (Input.GetKeyDown (KeyCode.Joystick1Button1)) {
			Instantiate (red, transform.position, Quaternion.identity);
			Debug.Log("B");
		}

		if (Input.GetKeyDown (KeyCode.JoystickButton2)) {
			Instantiate (blue, transform.position, Quaternion.identity);
			Debug.Log("X");
		}

		if (Input.GetKeyDown (KeyCode.JoystickButton0)) {
			Instantiate (green, transform.position, Quaternion.identity);
			Debug.Log("A");
		}

		if (Input.GetKeyDown (KeyCode.JoystickButton3)) {

			Instantiate (yellow, transform.position, Quaternion.identity);
			Debug.Log("Y");
		}
		}

	}


}
