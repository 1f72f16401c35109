/*
 * Pause menu that freezes time-scaled play with Time.timeScale 0 and calls UnityAdsHelper.ShowAd;
 * resume, restart and home set timeScale back to 1, because the value outlives a scene load.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using System.Collections;

public class pause : MonoBehaviour
{
    public GameObject pausescreen, donkey, loading;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void pauseactive()
    {
        UnityAdsHelper.ShowAd();
        Time.timeScale = 0;
        pausescreen.SetActive(true);
        donkey.SetActive(false);
    }
    public void resume()
    {
        Time.timeScale = 1;
        pausescreen.SetActive(false);
        donkey.SetActive(true);
    }
    public void restart()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public void home()
    {
        loading.SetActive(true);
        // Reset before Invoke, because Invoke counts scaled time and would never fire while
        // timeScale is 0.
        Time.timeScale = 1;
        Invoke("loading1", 4f);
        Debug.Log("home");
    }
    void loading1()
    {
        SceneManager.LoadScene("mainmenu");
    }
    IEnumerator ShowAdd()
    {
        while (!Advertisement.IsReady())
            yield return null;
        Advertisement.Show();
    }

}
