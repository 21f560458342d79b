using UnityEngine;

/// <summary>
/// Hides the top banner, which the win and lose screens show, when this scene starts.
/// </summary>
public class MainHideBanner : MonoBehaviour {

	// Use this for initialization
	void Start () {
        AdsManager.Instance.HideBannerAtTopCenter();
    }
	// Update is called once per frame
	void Update () {
	
	}
}
