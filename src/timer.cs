using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Countdown; when it passes zero the run ends.
/// </summary>
public class timer : MonoBehaviour
{
    public Text timetext;
    public float timeLeft = 3f;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        timeLeft -= Time.deltaTime;
        // Shown rounded, so 0.4 displays 0 while play goes on until the value drops below 0.
        timetext.text = "" + Mathf.Round(timeLeft);
        if (timeLeft < 0)
        {
            Application.LoadLevel("gameover");
        }
    }
}
