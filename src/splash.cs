/*
 * Shows the AdmobAddsCalling banner and loads mainmenu four seconds after Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class splash : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
        Invoke("splash1",4f);
        AdmobAddsCalling.bannerView.Show();
    }
    void splash1()
    {
        SceneManager.LoadScene("mainmenu");
    }
	
}
