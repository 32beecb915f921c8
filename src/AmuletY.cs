using UnityEngine;


public class AmuletY : MonoBehaviour {

	public float defabright = 1f;
	public float inbright = 0.2f;
	public float maxbright = 5f;

	Light bright;

	// Use this for initialization
	void Start () {
		bright = GetComponent<Light>();
	
	}
	
	// Update is called once per frame
	void Update () {
		// Grows 0.2 per frame, so from intensity 1 it reaches 5 in 20 frames, then stays clamped.
		bright.intensity += inbright;


		if(bright.intensity>maxbright){
			inbright = 0;
			bright.intensity = maxbright;
		}
	}

}
