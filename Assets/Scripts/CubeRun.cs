using UnityEngine;

public class CubeRun : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// GetKeyDown fires once per press, so each press moves one unit; holding does not repeat.
		if(Input.GetKeyDown(KeyCode.LeftArrow))
		{
			Vector3 Temp = transform.position;
			Temp.x -= 1;
			transform.position = Temp;
		}
		
		if(Input.GetKeyDown(KeyCode.RightArrow))
		{
			Vector3 Temp = transform.position;
			Temp.x += 1;
			transform.position = Temp;
		}
		
	}
}
