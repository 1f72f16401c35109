using UnityEngine;

/// <summary>
/// Marks level 6 as unlocked when this scene starts.
/// </summary>
public class level6 : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // The value must equal 6, since the selection screen checks for that exact number.
        PlayerPrefs.SetInt("level6", 6);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
