using UnityEngine;

/// <summary>
/// Marks level 7 as unlocked when this scene starts.
/// </summary>
public class level7 : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // The value must equal 7, since the selection screen checks for that exact number.
        PlayerPrefs.SetInt("level7", 7);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
