using UnityEngine;

[RequireComponent (typeof(AudioSource))]

public class AmuletObject : MonoBehaviour {

	public AudioClip Seamuret;

	AudioSource source;

	float Volumedec;
	float time;

	// Use this for initialization
	void Start () {
		source = GetComponent<AudioSource> ();
		source.PlayOneShot (Seamuret);
	

	}
	
	// Update is called once per frame
	void Update () {
		time+= 1 * Time.deltaTime;
	
		// After 5 seconds volume drops 0.01 per frame, about 100 frames from full; it clamps at 0,
		// triggering destroy.
		if(time>5f){
			Volumedec = 0.01f;
		}
		source.volume -= Volumedec;
		if(source.volume==0){
			Destroy (gameObject);
		}
	}
}
