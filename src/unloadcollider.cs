/*
 * On contact with the donkey, stops the timer and the movement flags and hands over to the
 * unloading character and camera, as carrycollider does; seven seconds later it activates level
 * and loads the gamecomplete scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class unloadcollider : MonoBehaviour {
    public GameObject unloadguy,idleguy, unloadguycam, things, lastcheckpoint, donkeycam,time, canvas;
    public movement test;
    public GameObject level;
    void OnCollisionEnter (Collision col)
    {
        if(col.gameObject.tag=="donkey")
        {
            unloadguy.SetActive(true);
            idleguy.SetActive(false);
            unloadguycam.SetActive(true);
            donkeycam.SetActive(false);
            things.SetActive(false);
            lastcheckpoint.SetActive(false);
            time.GetComponent<timer>().enabled = false;
            canvas.SetActive(false);
            test.move = false;
            test.rightmove = false;
            test.leftmove = false;
            test.cart.GetComponent<Animator>().enabled = false;
            test.zebra.GetComponent<Animation>().Play("idleBreathe");
            // Delay before level is shown and gamecomplete replaces this scene.
            Invoke("reactive", 7f);
        }
    }
    void reactive()
    {

        level.SetActive(true);
        SceneManager.LoadScene("gamecomplete");

    }
}
