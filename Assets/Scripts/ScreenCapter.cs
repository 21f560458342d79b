/*
 * Draws a rectangular guide frame with the immediate-mode GUI. When TakePhoto is called, it copies
 * part of the screen into a texture and shows it as a small thumbnail in the top-left corner.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;



public class ScreenCapter : MonoBehaviour
{
    private Texture2D screenCap;
    private Texture2D border;
    private bool shot;

    void Start()
    {
        screenCap = new Texture2D(600, 500, TextureFormat.RGB24, false);
        border = new Texture2D(2, 2, TextureFormat.ARGB32, false);
        border.Apply();
    }

    void Update() 	{

        if (Input.GetKeyUp(KeyCode.Mouse0))
        {
        }
    }

    void OnGUI() 	{

        GUI.DrawTexture(new Rect(200, 100, 300, 2), border);
        GUI.DrawTexture(new Rect(200, 300, 300, 2), border);
        GUI.DrawTexture(new Rect(200, 60, 2, 240), border);
        GUI.DrawTexture(new Rect(500, 100, 2, 200), border);

        //Image
        if (shot)
            GUI.DrawTexture(new Rect(10, 10, 70, 40), screenCap);
    }

    IEnumerator Capture()
    {
        // ReadPixels has to run after the frame is rendered. The 590x490 source region pasted at
        // offset 10,10 fills the 600x500 texture exactly.
        yield return new WaitForEndOfFrame();
        //Captura e Apply
        screenCap.ReadPixels(new Rect(150, 0, 590, 490), 10, 10);
        screenCap.Apply();
        shot = true;
    }

    public void TakePhoto()
    {
        StartCoroutine("Capture");
    }
}
