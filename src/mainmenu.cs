/*
 * Main menu buttons: open the level selection after a two-second loading panel, quit, open a web
 * page, swap the options panel with the donkey, and switch sound on or off.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class mainmenu : MonoBehaviour
{
    public GameObject option,donkey, loading, soundon, soundoff;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void missions()
    {
        donkey.SetActive(false);
        loading.SetActive(true);
        Invoke("mission", 2f);
    }
    void mission()
    {
        SceneManager.LoadScene("Levelselection");
    }
    public void exit()
    {
        Application.Quit();
        Debug.Log("done");
    }
    public void like()
    {
        Application.OpenURL("http://games.samplestudio.example/");
    }
    public void options()
    {
        donkey.SetActive(false);
        option.SetActive(true);
    }
    public void back()
    {
        donkey.SetActive(true);
        option.SetActive(false);
    }
    public void soundOn()
    {
        soundon.SetActive(true);
        soundoff.SetActive(false);
        // AudioListener.volume is global, so this mutes or restores all audio; the soundon and
        // soundoff objects show which state is set.
        AudioListener.volume = 1;
    }
    public void soundOff()
    {
        soundon.SetActive(false);
        soundoff.SetActive(true);
        AudioListener.volume = 0;
    }
}
