using UnityEngine;

public class CollisionForce : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Both tag branches are empty, so a contact changes nothing whatever its tag.
    /// </summary>
    void OnCollision2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "ScoreCube")
        {
         

        }
        else if (coll.gameObject.tag == "EnemyCube")
        {
      
        }
    }
}
