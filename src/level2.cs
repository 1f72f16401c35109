using UnityEngine;

/// <summary>
/// Marks level 2 as unlocked when this scene starts.
/// </summary>
public class level2 : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // The value must equal 2, since the selection screen checks for that exact number.
        PlayerPrefs.SetInt("level2" , 2);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
