using UnityEngine;

/// <summary>
/// Marks level 3 as unlocked when this scene starts.
/// </summary>
public class level3 : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // The value must equal 3, since the selection screen checks for that exact number.
        PlayerPrefs.SetInt("level3", 3);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
