/*
 * Tracks the score and countdown for one playable level and decides how the level ends. Collisions
 * with tagged falling objects add points. Each frame, Update mirrors the score into PlayerPrefs
 * "Score1" and "HighScore1" and the UI texts, then checks for the score target or the timer
 * running out. Meeting the target shows the completion panel, writes the next level's "lN" key
 * that LevelSelection reads, and freezes time. Running out of time or hitting an "EnemyCube" shows
 * a game-over panel instead. The static SpawmPoint.startEggsFalling flag gates egg spawning.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LuckScore : MonoBehaviour 
{

	public static LuckScore scCollision;

	public int score;
	public GameObject scoreAnimation;
	public int highScore;
	public Text scoreText;
    public Text CscoreText;
    public Text highText;
    Animator anim;
	public Text Score_Anim;
	public GameObject Des_ScoreAnim;
	public AudioClip EggCatch,gameoversound,levelcompsound;
	public GameObject silentMusic;
    public GameObject gameover;
    int secondsLeft;
	public float timer =10f;
	/// <summary>
	/// lcadlock stays true until the target is first reached, so the level-complete block runs only
	/// once. adlock does the same for the time-out block.
	/// </summary>
	public bool lcadlock = true;
	public Text text;
	public float scoreTarget;
	public GameObject LevelInstruction; 
	public GameObject LevelComp; 
	public GameObject gameoverPannel;
	public GameObject bGSound;
    public bool adlock = false;


	void Start () 
	{
		score = 0;
		PlayerPrefs.SetInt("Score1" ,0 );

      StartCoroutine(InstructionTime());
		
		silentMusic.SetActive (true);
		scCollision = this;
        // Build index 1 is the scene MenuGUI.PlayEndless loads. There, eggs start falling at once
        // instead of waiting for InstructionTime's delay.
        if (Application.loadedLevel == 1)
        {
            score = 0;
            PlayerPrefs.SetInt("Score1", 0);
            SpawmPoint.startEggsFalling = true;
        }
        else
        {
            // Score1 was set to 0 at the top of Start, so this read returns 0.
            score = PlayerPrefs.GetInt("Score1", 0)/10;
        }
        
		highScore = PlayerPrefs.GetInt ("HighScore1",0);
		scoreText = GameObject.Find ("scoreText").GetComponent<Text> ();
	}


	void Update () 
	{
        
        // The texts are filled from Score1 before it is rewritten from score below, so they show
        // the previous frame's value.
        scoreText.text = string.Empty +  PlayerPrefs.GetInt("Score1", 0);
        CscoreText.text = "  " + PlayerPrefs.GetInt("Score1", 0);
        gameoverscoreText.text = "  " + PlayerPrefs.GetInt("Score1", 0);
        PlayerPrefs.SetInt("Score1", score);
        // Score1 now equals score, so a tie also rewrites the best. For example, with a best of 12
        // and a score of 12, 12 is written again.
        if (PlayerPrefs.GetInt("Score1", 0) >= PlayerPrefs.GetInt("HighScore1", 0) )
        {
            PlayerPrefs.SetInt("HighScore1", score);
        }

        highText.text = "  " + PlayerPrefs.GetInt("HighScore1", 0);
       
       
        text.text = " " + secondsLeft;
		
        timer -= Time.deltaTime ;
		// The cast truncates toward zero: 9.8 gives 9 and 0.6 gives 0. secondsLeft therefore reads
		// 0 once timer drops below 1, and since timer decreases by scaled time, it stops when
		// timeScale is 0.
		secondsLeft = (int)timer;

		if (score >= scoreTarget) 
		{

			if (lcadlock == true) 
			{
                AdsManager.Instance.ShowInterstitial_1st();
                AdsManager.Instance.ShowBannerAtTopCenter();

                silentMusic.SetActive (false);
				GetComponent<AudioSource> ().PlayOneShot (levelcompsound, 1f);
				Debug.Log ("Trget Acheived");
				Des_ScoreAnim.SetActive (false);
				LevelComp.SetActive (true);
				Time.timeScale = 0;

				// The scene named "lN", for N from 1 to 23, writes key "l(N+1)" as 1. Finishing
				// l24 writes nothing.
				if (Application.loadedLevelName == "l1") 
				{
					PlayerPrefs.SetInt ("l2", 1);
				}

				if (Application.loadedLevelName == "l2") 
				{
					PlayerPrefs.SetInt ("l3", 1);
				}

				if (Application.loadedLevelName == "l3") 
				{
					PlayerPrefs.SetInt ("l4", 1);
				}

				if (Application.loadedLevelName == "l4") 
				{
					PlayerPrefs.SetInt ("l5", 1);
				}

				if (Application.loadedLevelName == "l5") 
				{
					PlayerPrefs.SetInt ("l6", 1);
				}

				if (Application.loadedLevelName == "l6") 
				{
					PlayerPrefs.SetInt ("l7", 1);
				}

				if (Application.loadedLevelName == "l7") 
				{
					PlayerPrefs.SetInt ("l8", 1);
				}
				
				if (Application.loadedLevelName == "l8") 
				{
					PlayerPrefs.SetInt ("l9", 1);
				}

				if (Application.loadedLevelName == "l9") 
				{
					PlayerPrefs.SetInt ("l10", 1);
				}
				if (Application.loadedLevelName == "l10") 
				{
					PlayerPrefs.SetInt ("l11", 1);
				}
				if (Application.loadedLevelName == "l11") 
				{
					PlayerPrefs.SetInt ("l12", 1);
				}
				if (Application.loadedLevelName == "l12") 
				{
					PlayerPrefs.SetInt ("l13", 1);
				}

				if (Application.loadedLevelName == "l13") 
				{
					PlayerPrefs.SetInt ("l14", 1);
				}

				if (Application.loadedLevelName == "l14") 
				{
					PlayerPrefs.SetInt ("l15", 1);
				}

				if (Application.loadedLevelName == "l15") 
				{
					PlayerPrefs.SetInt ("l16", 1);
				}
				if (Application.loadedLevelName == "l16") 
				{
					PlayerPrefs.SetInt ("l17", 1);
				}
				if (Application.loadedLevelName == "l17") 
				{
					PlayerPrefs.SetInt ("l18", 1);
				}
				if (Application.loadedLevelName == "l18") 
				{
					PlayerPrefs.SetInt ("l19", 1);
				}

				if (Application.loadedLevelName == "l19") 
				{
					PlayerPrefs.SetInt ("l20", 1);
				}
				if (Application.loadedLevelName == "l20") 
				{
					PlayerPrefs.SetInt ("l21", 1);
				}
				if (Application.loadedLevelName == "l21") 
				{
					PlayerPrefs.SetInt ("l22", 1);
				}
				if (Application.loadedLevelName == "l22") 
				{
					PlayerPrefs.SetInt ("l23", 1);
				}
				if (Application.loadedLevelName == "l23") 
				{
					PlayerPrefs.SetInt ("l24", 1);
				}
			
			}
			// Update keeps running while timeScale is 0. This keeps the ads, sound and unlock
			// above from repeating on later frames.
			lcadlock = false;
		}

		if (secondsLeft == 0 && score !=scoreTarget && adlock == false)
		{

            AdsManager.Instance.ShowInterstitial_1st();
            AdsManager.Instance.ShowBannerAtTopCenter();
            GetComponent<AudioSource> ().PlayOneShot (gameoversound, 1f);
			Des_ScoreAnim.SetActive (false);
            gameoverPannel.SetActive(true);
            bGSound.SetActive (false);
			adlock = true;
			Time.timeScale = 0;
		}
	}
    public Text gameoverscoreText;
  
    void OnCollisionEnter2D(Collision2D coll)
	{
        
		// Points by tag: ScoreCube +1, DesiEgg +2, PowerPlay +3, GE +5. Each caught object is
		// destroyed so it cannot count twice.
		if (coll.gameObject.tag == "ScoreCube")
		{
			Debug.Log ("Heloo Score Collision Occur");
			GetComponent<AudioSource> ().PlayOneShot (EggCatch, 1f);
            // Switching the label off and on again makes it go through enabling anew, so whatever
            // it plays on enable starts over for each catch.
            Score_Anim.gameObject.SetActive(false); 
            Score_Anim.gameObject.SetActive(true);
			Score_Anim.text = "1 +";
			score++;
            Destroy(coll.gameObject);
		}
        


        // An EnemyCube ends the run. The game-over panel shows at once, and WaitTime freezes time
        // 0.2 scaled seconds later.
        if (coll.gameObject.tag == "EnemyCube")
		{
            AdsManager.Instance.ShowInterstitial_1st();
            AdsManager.Instance.ShowBannerAtTopCenter();
            GetComponent<AudioSource> ().PlayOneShot (gameoversound, 1f);
			Debug.Log ("Heloo Destroy Collision Occur");

			bGSound.SetActive (false);
            Des_ScoreAnim.SetActive (false);
            gameover.SetActive(true);
            Destroy(coll.gameObject);
            StartCoroutine(WaitTime());
        }

        if (coll.gameObject.tag == "DesiEgg") {

			Debug.Log ("Heloo Desi Egg Collision Occur");

			GetComponent<AudioSource> ().PlayOneShot (EggCatch, 1f);
			
            Score_Anim.gameObject.SetActive(false);
            Score_Anim.gameObject.SetActive(true);
			Score_Anim.text = "2 +";
			score = score + 2 ;
            Destroy (coll.gameObject);

		}


		if (coll.gameObject.tag == "GE") {


			Score_Anim.gameObject.SetActive(false);
            Score_Anim.gameObject.SetActive(true);
			Score_Anim.text = "5 +";
			score = score + 5;
            Destroy (coll.gameObject);

		}

		if (coll.gameObject.tag == "PowerPlay")
		{
			score = score + 3;
			Destroy (coll.gameObject);

		}
        
	}

    IEnumerator WaitTime()
    {
        yield return new WaitForSeconds(0.2f);
        Time.timeScale = 0;
    }

    /// <summary>
    /// Shows the instruction panel for 4 scaled seconds and then lets SpawmPoint spawn eggs.
    /// </summary>
    IEnumerator InstructionTime()
    {
        LevelInstruction.SetActive(true);
        yield return new WaitForSeconds(4f);
        SpawmPoint.startEggsFalling = true;
        LevelInstruction.SetActive(false);
    }

}
