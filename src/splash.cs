using UnityEngine;
using UnityEngine.SceneManagement;
public class splash : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
        // Scene names are case-sensitive in lookup; this loads "MainMenu" while other scripts load
        // "mainmenu".
        Invoke("splash1",4f);
        AdmobAddsCalling.bannerView.Show();
    }
    void splash1()
    {
        SceneManager.LoadScene("MainMenu");
    }
	
}
