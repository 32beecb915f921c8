using UnityEngine;

public class EnemyDis : MonoBehaviour {
	
	public GameObject player;
	public GameObject enemy;

	public Light right;

	public float MinInstensity;
	float deflight;


	// Use this for initialization
	void Start () {
		deflight = right.intensity;
	}
	
	// Update is called once per frame
	void Update () {
		
		 //1.取key
		Vector3 pop = player.transform.position;
		Vector3 poe = enemy.transform.position;
		//2.减
		Vector3 Cha = pop-poe;
		//3.模
		float mo = Mathf.Sqrt(Cha.x * Cha.x + Cha.y * Cha.y + Cha.z * Cha.z);

		// Within 10 units the light dims linearly by up to 1; at distance 4 it is deflight minus
		// 0.6.
		if(mo<10f){
			right.intensity = deflight - (1-mo/10f);

		}
		else{
			right.intensity = deflight;
		}
		}

}
