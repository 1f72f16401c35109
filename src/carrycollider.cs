/*
 * Pauses the run when the donkey hits this object: it stops the countdown timer, clears the flags
 * of the shared movement component so its Update stops moving the donkey, and swaps to the
 * carrying character and camera. Seven seconds later reactive switches back to the donkey camera
 * and restarts the timer.
 */
using UnityEngine;

public class carrycollider : MonoBehaviour
{
    public GameObject carryguy, carryguycam, donkeycam, things, startpoint, lastpoint, idleguy, canvas;
    public movement test;
    public GameObject time;
    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "donkey")
        {
            time.GetComponent<timer>().enabled = false;
            idleguy.SetActive(false);
            carryguy.SetActive(true);
            carryguycam.SetActive(true);
            donkeycam.SetActive(false);
            startpoint.SetActive(false);
            lastpoint.SetActive(true);
            canvas.SetActive(false);
            test.move = false;
            test.rightmove = false;
            test.leftmove = false;
            test.cart.GetComponent<Animator>().enabled = false;
            test.zebra.GetComponent<Animation>().Play("idleBreathe");
            // The string must match the method name below, since Invoke looks the method up by
            // name.
            Invoke("reactive", 7f);
        }        
    }
    void reactive()
    {
        time.GetComponent<timer>().enabled = true;
        carryguy.SetActive(false);
        carryguycam.SetActive(false);
        donkeycam.SetActive(true);
        things.SetActive(true);
        canvas.SetActive(true);
        test.zebra.GetComponent<Animation>().Play("idleBreathe");
        test.cart.GetComponent<Animator>().enabled = false;
    }
}
