using UnityEngine;

/// <summary>
/// Marks level 5 as unlocked when this scene starts.
/// </summary>
public class level5 : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // The value must equal 5, since the selection screen checks for that exact number.
        PlayerPrefs.SetInt("level5", 5);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
