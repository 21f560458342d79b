/*
 * On landing on a "Ground"-tagged object, plays EB_sound, shows BrokerEgg (hidden at Start) and
 * removes itself after 0.4 seconds.
 */
using UnityEngine;

public class Ground : MonoBehaviour {

	public GameObject BrokerEgg;

	public GameObject BlackEgg;
	


	
	public AudioClip EB_sound;

	
	void Start () {
		
		BrokerEgg.SetActive(false);
	}
	
	void OnCollisionEnter2D(Collision2D coll)

	{

      if (coll.gameObject.tag == "Ground") {
			
			Destroy(this.gameObject, 0.4f); 
			GetComponent<Rigidbody2D>().isKinematic = true;
			// Stops repeat hits during the destroy delay.
			GetComponent<BoxCollider2D>().enabled = false;
			
			GetComponent<AudioSource>().PlayOneShot(EB_sound, 1.0f);

			BrokerEgg.SetActive(true);

		}

		if(coll.gameObject.name =="cube"){

				}

	}




}
