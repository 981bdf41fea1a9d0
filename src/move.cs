using UnityEngine;

// The boat: yakala chases it, PauseMenu stops and starts it.
public class move : MonoBehaviour {

	public static GameObject target;
	public static Vector3 emre2;
	public static bool play = true;

	// Use this for initialization
	void Start () {
		target = gameObject;
		emre2 = transform.position;
	}

	// Update is called once per frame
	void Update () {
		if (play == true) {
			transform.Translate (new Vector3 (Input.GetAxis ("Horizontal") * 5 * Time.deltaTime, 0, 0));
		}
	}
}
