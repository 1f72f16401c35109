using UnityEngine;

/// <summary>
/// Marks level 4 as unlocked when this scene starts.
/// </summary>
public class level4 : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // The value must equal 4, since the selection screen checks for that exact number.
        PlayerPrefs.SetInt("level4", 4);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
