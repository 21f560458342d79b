using UnityEngine;

/// <summary>
/// Has no behaviour of its own, so attaching it changes nothing.
/// </summary>
public class BannerHide : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
