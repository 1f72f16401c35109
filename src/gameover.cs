/*
 * Game-over screen that calls UnityAdsHelper.ShowAd on Start and offers buttons for the level
 * selection, the main menu and a web page.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;
using UnityEngine.SceneManagement;
public class gameover : MonoBehaviour
{
    public GameObject loading;

    // Use this for initialization
    void Start()
    {
        UnityAdsHelper.ShowAd();
    }

    // Update is called once per frame
    void Update()
    {
    }
    /// <summary>
    /// Shows the loading panel first and loads the scene two seconds later, so the panel stays
    /// visible in between; home does the same for mainmenu.
    /// </summary>
    public void mission()
    {
        loading.SetActive(true);
        Invoke("loading2", 2f);
    }
    void loading2()
    {
        SceneManager.LoadScene("Levelselection");
    }
    public void like()
    {
        Application.OpenURL("https://www.facebook.com/SampleStudioPage/?ref=br_rs");
    }
    public void home()
    {
        loading.SetActive(true);
        Invoke("loading1", 2f);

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
