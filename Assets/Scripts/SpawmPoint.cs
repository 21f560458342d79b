using UnityEngine;

public class SpawmPoint : MonoBehaviour
{
    public Transform[] spawmPoints;
    public GameObject[] eggs;
    /// <summary>
    /// Static, so its value carries across scene loads. LuckScore sets it to true.
    /// </summary>
    public static bool startegssfalling=false;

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
        if (startegssfalling == true)
        {
            
                // The integer Random.Range excludes the upper bound, so a and b are always valid
                // indices.
                int a = Random.Range(0, spawmPoints.Length);
                int b = Random.Range(0, eggs.Length);
                Instantiate(eggs[b], spawmPoints[a].position, spawmPoints[a].rotation);
            
      
        }
        
        
    }


}
