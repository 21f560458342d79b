/*
 * Handles the main menu buttons: showing and hiding an info panel, starting the endless scene or a
 * named mission scene after requesting an interstitial ad, and quitting. Each action plays a click
 * sound through the attached AudioSource.
 */
using UnityEngine;


public class MenuGUI : MonoBehaviour
{
    public GameObject infoBtn;
    public GameObject info;

    public AudioClip infobtnsound;
    public AudioClip playbtnsound;

    void Start()
    {
        info.SetActive(false);

        if (Application.loadedLevel == 0)
        {
            // Time.timeScale keeps its value across scene loads, so this undoes the 0 that
            // LuckScore sets when a level ends.
            Time.timeScale = 1;

        }
    }

    public void InfoBox()
    {
        infoBtn.SetActive(false);
        info.SetActive(true);
        GetComponent<AudioSource>().PlayOneShot(infobtnsound, 1f);
    }

    public void ExitInfoBox()
    {
        infoBtn.SetActive(true);
        info.SetActive(false);
        GetComponent<AudioSource>().PlayOneShot(infobtnsound, 1f);
    }

    public void PlayEndless()
    {
        Debug.Log("add show ka");
        AdsManager.Instance.ShowInterstitial_1st();
        GetComponent<AudioSource>().PlayOneShot(playbtnsound, 1f);
        Application.LoadLevel(1);

    }


    public void PlayMission(string mission)
    {
        AdsManager.Instance.ShowInterstitial_1st();

        GetComponent<AudioSource>().PlayOneShot(playbtnsound, 1f);
        Application.LoadLevel(mission);

    }

    public void Exit()
    {
        GetComponent<AudioSource>().PlayOneShot(playbtnsound, 1f);
        Application.Quit();

    }


}
