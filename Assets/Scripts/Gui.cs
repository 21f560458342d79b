/*
 * Drives the in-game menu: Escape or OnPause freezes time and swaps the pause button for the pause
 * panel, OnResume reverses this, other buttons load scenes by build index, and SoundOnOff toggles
 * global audio pause with matching icons. OnPause also shows ads and a banner that OnResume hides.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Gui : MonoBehaviour {

	public GameObject pausebtn;
	public GameObject pausepannel;
	
	
	public GameObject DesScoreAnim;
	public AudioClip btnclick;

	public GameObject endLevelIns;
	
	public bool isMute;

	public GameObject  Soundon;
	public GameObject  Soundoff;

	
	void Start () {

		// Resets timeScale, since it persists across scene loads and a scene reloaded from the
		// pause panel would otherwise stay frozen at 0.
		Time.timeScale = 1;

		isMute = false;

		Soundoff.SetActive(false);

	}

	void Update () {

		if(Input.GetKey(KeyCode.Escape)){

			pausebtn.SetActive(false);
			pausepannel.SetActive(true);

			// Escape is read with GetKey, so this runs every frame while it is held; it skips the
			// ad calls and the DesScoreAnim hiding done in OnPause.
			Time.timeScale = 0;


		}
		
	}



public void Exit(){
	
	Application.LoadLevel(0);
	
	GetComponent<AudioSource>().PlayOneShot(btnclick, 1.0f);
	
}

///////////////END INSTRUCTION//////////////////
public void EndLevelInstruction()
{
	endLevelIns.SetActive(false);
}

///////////////PLAY AGAIN//////////////////
public void PlayAgain(){
	
	Application.LoadLevel(1);
	
}

///////////////PLAY AGAIN//////////////////

public void NextLevel(){
	
	Application.LoadLevel(Application.loadedLevel);

}

public void NextLevelLC()
{

	Application.LoadLevel(2);
	
}

public void OnPause(){

	AdsManager.Instance.ShowInterstitial_1st();
	AdsManager.Instance.ShowBannerAtTopCenter();

	pausebtn.SetActive(false);
	pausepannel.SetActive(true);

	DesScoreAnim.SetActive(false);
	Time.timeScale = 0;

}
public void OnResume(){

	AdsManager.Instance.HideBannerAtTopCenter();

	pausebtn.SetActive(true);
	pausepannel.SetActive(false);

	Time.timeScale = 1f;

}

public void More()
{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Developer");
}


public void SoundOnOff()
{


	// Start sets isMute false, so the first press mutes and the next unmutes.
	if(!isMute){

		AudioListener.pause = true;
		isMute= true;
		Soundoff.SetActive(true);
		Soundon.SetActive(false);

		

	}
	else
	{
			AudioListener.pause = false;
		isMute= false;

		Soundon.SetActive(true);
		Soundoff.SetActive(false);

		
	}

}

}
