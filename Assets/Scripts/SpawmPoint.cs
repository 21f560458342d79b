using UnityEngine;

public class SpawmPoint : MonoBehaviour
{
    public Transform[] spawmPoints;
    public GameObject[] eggs;
    /// <summary>
    /// Static, so its value carries across scene loads. LuckScore sets it to true.
    /// </summary>
    public static bool startEggsFalling=false;

    public float spawmTimer = 1.5f;
 
	// Use this for initialization
	void Start ()
    {
       // The first spawn comes after spawmTimer seconds and then repeats every spawmTimer seconds.
       // While the flag is false each tick spawns nothing.
       InvokeRepeating ("SpawmEggs",spawmTimer,spawmTimer);
       
    }


    // Update is called once per frame
    void Update () {
      
    }


    void SpawmEggs()
    {
        if (startEggsFalling == true)
        {
            
                // The integer Random.Range excludes the upper bound, so both are always valid
                // indices.
                int point = Random.Range(0, spawmPoints.Length);
                int egg = Random.Range(0, eggs.Length);
                Instantiate(eggs[egg], spawmPoints[point].position, spawmPoints[point].rotation);
            
      
        }
        
        
    }


}
