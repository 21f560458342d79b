/*
 * Drives a 24-entry level-select screen. On start it reads the keys "l1" to "l24" from
 * PlayerPrefs, which LuckScore sets to 1 when the previous level's score target is met, and gives
 * each image entry one of two sprites according to that state. Buttons call LevelAc with a level
 * name, and LevelAc loads the scene of that name only if its key unlocks it. Pressing Escape
 * returns to the scene at build index 0.
 */
using UnityEngine;


public class LevelSelection : MonoBehaviour 
{
    /// <summary>
    /// Start picks between these two sprites: scektexture for an entry whose key reads 1, and
    /// Kilttexture for any other value.
    /// </summary>
    public Sprite Kilttexture,scektexture;
	/// <summary>
	/// Entry n-1 shows level "ln". Start writes indexes 0 to 23, so the array needs at least 24
	/// entries, or an IndexOutOfRangeException stops Start partway through.
	/// </summary>
	public UnityEngine.UI.Image[] leveller;
	public UnityEngine.UI.Text[] textNum;
    public UnityEngine.UI.Text[] lockNum;
	void Start () 
	{
		// Both branches assign scektexture, so level l1's entry looks like an unlocked level
		// whatever its key holds. This matches LevelAc, which opens l1 without any check.
		if (PlayerPrefs.GetInt ("l1") == 0)
			leveller [0].sprite = scektexture;
		else
			leveller [0].sprite = scektexture;

		// From here on, each entry compares its key against 1. PlayerPrefs.GetInt returns 0 for a
		// key that was never written, so on a fresh install every level from l2 onward shows
		// Kilttexture.
		if (PlayerPrefs.GetInt ("l2") == 1)
			leveller [1].sprite = scektexture;
		else
			leveller [1].sprite = Kilttexture;

		if (PlayerPrefs.GetInt ("l3") == 1)
			leveller [2].sprite = scektexture;
		else
			leveller [2].sprite = Kilttexture;

		if (PlayerPrefs.GetInt ("l4") == 1)
			leveller [3].sprite = scektexture;
		else
			leveller [3].sprite = Kilttexture;

		if (PlayerPrefs.GetInt ("l5") == 1)
			leveller [4].sprite = scektexture;
		else
			leveller [4].sprite = Kilttexture;

		if (PlayerPrefs.GetInt ("l6") == 1)
			leveller [5].sprite = scektexture;
		else
			leveller [5].sprite = Kilttexture;

		if (PlayerPrefs.GetInt ("l7") == 1)
			leveller [6].sprite = scektexture;
		else
			leveller [6].sprite = Kilttexture;

		if (PlayerPrefs.GetInt ("l8") == 1)
			leveller [7].sprite = scektexture;
		else
			leveller [7].sprite = Kilttexture;

		if (PlayerPrefs.GetInt ("l9") == 1)
			leveller [8].sprite = scektexture;
		else
			leveller [8].sprite = Kilttexture;

		if (PlayerPrefs.GetInt ("l10") == 1)
			leveller [9].sprite = scektexture;
		else
			leveller [9].sprite = Kilttexture;

		if (PlayerPrefs.GetInt ("l11") == 1)
			leveller [10].sprite = scektexture;
		else
			leveller [10].sprite = Kilttexture;

		if (PlayerPrefs.GetInt ("l12") == 1)
			leveller [11].sprite = scektexture;
		else
			leveller [11].sprite = Kilttexture;

		if (PlayerPrefs.GetInt ("l13") == 1)
			leveller [12].sprite = scektexture;
		else
			leveller [12].sprite = Kilttexture;

		if (PlayerPrefs.GetInt ("l14") == 1)
			leveller [13].sprite = scektexture;
		else
			leveller [13].sprite = Kilttexture;

		if (PlayerPrefs.GetInt ("l15") == 1)
			leveller [14].sprite = scektexture;
		else
			leveller [14].sprite = Kilttexture;

		if (PlayerPrefs.GetInt ("l16") == 1)
			leveller [15].sprite = scektexture;
		else
			leveller [15].sprite = Kilttexture;

		if (PlayerPrefs.GetInt ("l17") == 1)
			leveller [16].sprite = scektexture;
		else
			leveller [16].sprite = Kilttexture;

		if (PlayerPrefs.GetInt ("l18") == 1)
			leveller [17].sprite = scektexture;
		else
			leveller [17].sprite = Kilttexture;

		if (PlayerPrefs.GetInt ("l19") == 1)
			leveller [18].sprite = scektexture;
		else
			leveller [18].sprite = Kilttexture;

		if (PlayerPrefs.GetInt ("l20") == 1)
			leveller [19].sprite = scektexture;
		else
			leveller [19].sprite = Kilttexture;

		if (PlayerPrefs.GetInt ("l21") == 1)
			leveller [20].sprite = scektexture;
		else
			leveller [20].sprite = Kilttexture;

		if (PlayerPrefs.GetInt ("l22") == 1)
			leveller [21].sprite = scektexture;
		else
			leveller [21].sprite = Kilttexture;

		if (PlayerPrefs.GetInt ("l23") == 1)
			leveller [22].sprite = scektexture;
		else
			leveller [22].sprite = Kilttexture;

		// LuckScore writes l24 when l23's target is met; there is no key after it.
		if (PlayerPrefs.GetInt ("l24") == 1)
			leveller [23].sprite = scektexture;
		else
			leveller [23].sprite = Kilttexture;

	}

	/// <summary>
	/// Handler for the level buttons, taking a scene name such as "l5". The separate ifs compare
	/// the string against each name in turn. At most one matches, and any string outside "l1" to
	/// "l24" does nothing, because string == is an exact, case-sensitive comparison.
	/// </summary>
	public void LevelAc(string kancicilevel)
	{
		if (kancicilevel == "l1") 
		{
			Application.LoadLevel(kancicilevel);
          
		}
	
		if (kancicilevel == "l2")
		{
			// The scene is loaded only if LuckScore has stored 1 under this same name. The scene
			// loaded is the one whose name equals the key, so scene names in the build must match
			// the keys exactly.
			if (PlayerPrefs.GetInt ("l2") == 1) 
			{
				Application.LoadLevel (kancicilevel);
                   
			} 
			else
				Debug.Log ("Level is lock");
		}

		if (kancicilevel == "l3")
		{
			// The remaining branches repeat this check with a different log message. A locked
			// level only writes to the console and leaves the screen unchanged.
			if (PlayerPrefs.GetInt ("l3") == 1) {
				Application.LoadLevel (kancicilevel);
        
			} else
				Debug.Log ("Level fail");
		}


		if (kancicilevel == "l4")
		{
			if (PlayerPrefs.GetInt ("l4") == 1) 
			{
				Application.LoadLevel (kancicilevel);
           
			} 
			else
				Debug.Log ("Level fail");
		}

		if (kancicilevel == "l5")
		{
			if (PlayerPrefs.GetInt ("l5") == 1) {
				Application.LoadLevel (kancicilevel);
             
			} else
				Debug.Log ("Level fail");
		}

		if (kancicilevel == "l6")
		{
			if (PlayerPrefs.GetInt ("l6") == 1) {
				Application.LoadLevel (kancicilevel);
              
			} else
				Debug.Log ("Level fail");
		}


		if (kancicilevel == "l7")
		{
			if (PlayerPrefs.GetInt ("l7") == 1) {
				Application.LoadLevel (kancicilevel);
            
			} else
				Debug.Log ("Level fail");
		}

		if (kancicilevel == "l8")
		{
			if (PlayerPrefs.GetInt ("l8") == 1) {
				Application.LoadLevel (kancicilevel);
                 
			} else
				Debug.Log ("Level fail");
		}

		if (kancicilevel == "l9")
		{
			if (PlayerPrefs.GetInt ("l9") == 1) {
				Application.LoadLevel (kancicilevel);
               
			} else
				Debug.Log ("Level fail");
		}


		if (kancicilevel == "l10")
		{
			if (PlayerPrefs.GetInt ("l10") == 1) {
				Application.LoadLevel (kancicilevel);

			} else
				Debug.Log ("Level fail");
		}

		if (kancicilevel == "l11")
		{
			if (PlayerPrefs.GetInt ("l11") == 1) {
				Application.LoadLevel (kancicilevel);

			} else
				Debug.Log ("Level fail");
		}

		if (kancicilevel == "l12")
		{
			if (PlayerPrefs.GetInt ("l12") == 1) {
				Application.LoadLevel (kancicilevel);
                
			} else
				Debug.Log ("Level fail");
		}


		if (kancicilevel == "l13")
		{
			if (PlayerPrefs.GetInt ("l13") == 1) {
				Application.LoadLevel (kancicilevel);
				
			} else
				Debug.Log ("Level fail");
		}


		if (kancicilevel == "l14")
		{
			if (PlayerPrefs.GetInt ("l14") == 1) {
				Application.LoadLevel (kancicilevel);

			} else
				Debug.Log ("Level fail");
		}


		if (kancicilevel == "l15")
		{
            if (PlayerPrefs.GetInt ("l15") == 1) {
				Application.LoadLevel (kancicilevel);
              
			} else
				Debug.Log ("Level fail");
		}

		if (kancicilevel == "l16")
		{
			if (PlayerPrefs.GetInt ("l16") == 1) {
				Application.LoadLevel (kancicilevel);

			} else
				Debug.Log ("Level fail");
		}

		if (kancicilevel == "l17")
		{
			if (PlayerPrefs.GetInt ("l17") == 1) {
				Application.LoadLevel (kancicilevel);
               
			} else
				Debug.Log ("Level fail");
		}

		if (kancicilevel == "l18")
		{
			if (PlayerPrefs.GetInt ("l18") == 1) {
				Application.LoadLevel (kancicilevel);
               
			} else
				Debug.Log ("Level fail");
		}

		if (kancicilevel == "l19")
		{
			if (PlayerPrefs.GetInt ("l19") == 1) {
				Application.LoadLevel (kancicilevel);
                
			} else
				Debug.Log ("Level fail");
		}

		if (kancicilevel == "l20")
		{
			if (PlayerPrefs.GetInt ("l20") == 1) {
				Application.LoadLevel (kancicilevel);
                 
			} else
				Debug.Log ("Level fail");
		}

		if (kancicilevel == "l21")
		{
			if (PlayerPrefs.GetInt ("l21") == 1) {
				Application.LoadLevel (kancicilevel);
            
			} else
				Debug.Log ("Level fail");
		}

		if (kancicilevel == "l22")
		{
			if (PlayerPrefs.GetInt ("l22") == 1) {
				Application.LoadLevel (kancicilevel);
            
			} else
				Debug.Log ("Level fail");
		}

		if (kancicilevel == "l23")
		{
			if (PlayerPrefs.GetInt ("l23") == 1) {
				Application.LoadLevel (kancicilevel);
               
			} else
				Debug.Log ("Level fail");
		}

		if (kancicilevel == "l24")
		{
			if (PlayerPrefs.GetInt ("l24") == 1) {
				Application.LoadLevel (kancicilevel);
             

			} else
				Debug.Log ("Level fail");
		}

	}


	/// <summary>
	/// Escape is polled every frame. On Android, Unity reports the system back button as
	/// KeyCode.Escape, so the back button also returns to the menu.
	/// </summary>
	void Update () 
	{
		if (Input.GetKey (KeyCode.Escape)) 
		{
			// This loads by build index. Time.timeScale keeps its value across scene loads, and
			// MenuGUI resets it to 1 when it starts in build index 0.
			Application.LoadLevel (0);
		}
	}

}
