using UnityEngine;

/// <summary>
/// Marks level 8 as unlocked when this scene starts.
/// </summary>
public class level8 : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // The value must equal 8, since the selection screen checks for that exact number.
        PlayerPrefs.SetInt("level8", 8);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
