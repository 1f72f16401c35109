/*
 * Drives the donkey from on-screen buttons: each pointer-down handler sets a flag and plays a
 * zebra animation, the matching pointer-up clears it, and Update applies the flags every frame.
 * The collider scripts clear the same flags directly to stop the donkey. Touching anything tagged
 * enemy loads the gameover scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class movement : MonoBehaviour {
    public float moveSpeed;
    public bool move, leftmove, rightmove, movewheel;
    public GameObject zebra;
    bool isright, isleft;
    public GameObject cart;
    public GameObject donkey,wheel1,guy;
    public Button hitdonkey;
    public GameObject hitsound;
	// Use this for initialization
	void Start () {
        // The cart animates only while move is set; onpointerdown enables its Animator and
        // onpointerUp disables it again.
        cart.GetComponent<Animator>().enabled = false;
    }
	
	// Update is called once per frame
	void Update () {
        if (move == true)
        {
            // Forward motion is 10 units per second, but the turns and wheel spin below are per
            // frame, e.g. moveSpeed 2 at 60 frames per second turns 120 degrees each second.
            donkey.transform.Translate(Vector3.forward * 10 * Time.deltaTime);
            wheel1.transform.Rotate(Vector3.left * moveSpeed * 10, Space.Self);
        }
        if (leftmove == true)
        {
            donkey.transform.Rotate(Vector3.down * moveSpeed, Space.Self);
        }
        if (rightmove == true)
        {
            donkey.transform.Rotate(Vector3.up * moveSpeed, Space.Self);
        }
    }
    public void onpointerdown()
    {
        move = true;
        zebra.GetComponent<Animation>().Play("galop");
        cart.GetComponent<Animator>().enabled = true;
    }
    public void onpointerUp()
    {
        move = false;
        zebra.GetComponent<Animation>().Play("idleBreathe");
        cart.GetComponent<Animator>().enabled = false;
    }
    public void leftpointerdown()
    {
        zebra.GetComponent<Animation>().Play("walk");
        leftmove = true;
        Debug.Log("GO");
    }
    public void leftpointerUp()
    {
        zebra.GetComponent<Animation>().Play("idleBreathe");
        leftmove = false;
    }


    public void rightpointerdown()
    {
        zebra.GetComponent<Animation>().Play("walk");
        rightmove = true;
    }
    public void rightpointerUp()
    {
        zebra.GetComponent<Animation>().Play("idleBreathe");
        rightmove = false;
    }
    /// <summary>
    /// Disables the hit button until hitcomplete runs 1.9 seconds later, so the axe animation
    /// cannot be restarted midway.
    /// </summary>
    public void hit()
    {
        guy.GetComponent<Animation>().Play("attack_axe");
        hitdonkey.interactable = false;
        hitsound.SetActive(true);
        
        Invoke("hitcomplete", 1.9f);
    }
    void hitcomplete()
    {
        guy.GetComponent<Animation>().Play("sitting-2");
        hitdonkey.interactable = true;
        hitsound.SetActive(false);
    }
    public void  OnCollisionEnter (Collision col)
    {
        if (col.gameObject.tag == "enemy")
        {
            SceneManager.LoadScene("gameover");
        }
    }
}
