using UnityEngine;

/// <summary>
/// Placed in the level-10 scene to mark that level as unlocked.
/// </summary>
public class level10 : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // The value must equal 10, since the selection screen checks for that exact number.
        PlayerPrefs.SetInt("level10", 10);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
