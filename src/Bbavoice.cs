/*
 * Plays one voice clip on start, then repeatedly plays one of five clips chosen at random after a
 * varying delay.
 */
using UnityEngine;

public class Bbavoice : MonoBehaviour {

	public AudioClip bbavoice;
	public AudioClip BBA;
	public AudioClip BBA2;
	public AudioClip BBA3;
	public AudioClip BBAG;

	AudioSource audiosource;

	float time;
	float BBAinterbal;
	int BBArand;

	// Use this for initialization
	void Start () {
	
		audiosource = GetComponent<AudioSource> ();
		audiosource.PlayOneShot (bbavoice);

	}
	
	// Update is called once per frame
	void Update () {
		// The threshold is redrawn every frame as an integer from 7 to 9, because integer
		// Random.Range excludes its maximum.
		BBAinterbal = Random.Range (7, 10);
		time += Time.deltaTime;
		if (time > BBAinterbal) {
			
			// Integer Range(1, 6) yields 1 to 5, so every result matches one case.
			BBArand = Random.Range (1, 6);
			switch (BBArand) {
			case 1:
				audiosource.PlayOneShot (bbavoice);
				break;
			case 2:
				audiosource.PlayOneShot (BBA);
				break;
			case 3:
				audiosource.PlayOneShot (BBA2);
				break;
			case 4:
				audiosource.PlayOneShot (BBA3);
				break;
			case 5:
				audiosource.PlayOneShot (BBAG);
				break;
			}
			time = 0;
		}
	}
}
