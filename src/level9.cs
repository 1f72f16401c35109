using UnityEngine;

/// <summary>
/// Marks level 9 as unlocked when this scene starts.
/// </summary>
public class level9 : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // The value must equal 9, since the selection screen checks for that exact number.
        PlayerPrefs.SetInt("level9", 9);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
