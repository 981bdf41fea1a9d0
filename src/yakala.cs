/*
 * Each frame, the object takes the scale of move.target and moves toward a point. That point is
 * either move.target itself or move.emre2. Once it is within 1 unit of move.target while calis is
 * set, it grows the target, destroys itself and clears calis. The flags are static, so every
 * instance shares them.
 */
using UnityEngine;

public class yakala : MonoBehaviour {

	public Vector3 target;
	public static bool yedi;
	public float distance;
	public float distance2;
	public static bool calis;
	public static bool durdu;
	public static bool iki;
	public static bool dort;
	public static int seviye;
	public float buyumedusur;

	// Use this for initialization
	void Start () {
		durdu = false;
		calis = true;
	}

	// Update is called once per frame
	void Update () {
		// Copies the target's x scale onto all three axes.
		transform.localScale = new Vector3 (move.target.transform.localScale.x, move.target.transform.localScale.x, move.target.transform.localScale.x);
		distance = Vector3.Distance (transform.position, move.target.transform.position);
		distance2 = Vector3.Distance (move.emre2, move.target.transform.position);
		// Because calis is static, a single catch stops this check for every instance until
		// another instance's Start sets it again.
		if (distance < 1f && calis == true) {
			yedi = false;
			if (iki == false) {
				buyumedusur = PlayerPrefs.GetFloat ("buyumedusur");
				seviye = PlayerPrefs.GetInt ("seviye");
				move.target.transform.localScale = new Vector3 (move.target.transform.localScale.x * 2, move.target.transform.localScale.x * 2, move.target.transform.localScale.x * 2);
			}
			if(iki==true)
			{
				buyumedusur = PlayerPrefs.GetFloat ("buyumedusur");
				seviye = PlayerPrefs.GetInt ("seviye");
				// With a target x scale of 1 and buyumedusur of 0.5, the new scale is 2.5 on each
				// axis.
				move.target.transform.localScale = new Vector3 ((move.target.transform.localScale.x * 2)+buyumedusur, (move.target.transform.localScale.x * 2)+buyumedusur, (move.target.transform.localScale.x * 2)+buyumedusur);
				iki = false;
			}
			Destroy (this.gameObject);
			calis = false;
		}
		if (Input.GetKeyDown ("space")) 
		{
			// Pressing space switches the chase from move.emre2 to move.target.
			yedi = true;
		}
		if (yedi == true)
		{
			Debug.Log ("Yedi");
			target = move.target.transform.position;
		}
		else
		{
			Debug.Log ("Yedi False");
			target = move.emre2;
		}
		transform.LookAt (target);

		// LookAt aims local z at the target, and this turn swings local x onto that direction so
		// the Translate below moves toward it.
		transform.Rotate (new Vector3 (0, -90, 0), Space.Self);
		if (Vector3.Distance (transform.position, target) > 1f) 
		{
			transform.Translate (new Vector3 (120 * Time.deltaTime, 0, 0));
		}
		else
		{
			// Reaching move.emre2 sets yedi, so the next frame chases move.target.
			yedi = true;
		}
	}
	void OnCollisionEnter2D(Collision2D coll)
	{
		if (coll.gameObject.tag == "2") 
		{
			Debug.Log ("Ikıye Degdı");
			Destroy (coll.gameObject);
			// This makes the next catch add buyumedusur to the growth.
			iki = true;
		}
		if (coll.gameObject.tag == "4") 
		{
			Debug.Log ("Ikıye Degdı");
			Destroy (coll.gameObject);
			dort = true;
		}
		if (coll.gameObject.tag == "6") 
		{
			Debug.Log ("Ikıye Degdı");
			Destroy (coll.gameObject);
			dort = true;
		}
		if (coll.gameObject.tag == "8") 
		{
			Debug.Log ("Ikıye Degdı");
			Destroy (coll.gameObject);
			dort = true;
		}
	}
}
