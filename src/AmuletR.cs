using UnityEngine;

public class AmuletR : MonoBehaviour {


	Vector3 defascale;

	public float downscale = 2f;
	// Use this for initialization
	void Start () {
		defascale = gameObject.transform.localScale;
	
	}
	
	// Update is called once per frame
	void Update () {
		// Recomputed from the start scale each frame, so at 60 fps x sits 0.05 below it.
		transform.localScale = new Vector3(defascale.x - Time.deltaTime*3, -downscale, -downscale);

	
	}
}
