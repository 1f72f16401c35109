using UnityEngine;

/// <summary>
/// Shows only the level layout that matches the chosen level number.
/// </summary>
public class levelunlocking : MonoBehaviour {
    public GameObject[] levels;
	// Use this for initialization
	void Start () {
        for (int i = 0; i < levels.Length; i++)
        {
            levels[i].SetActive(false);
        }
        // The stored number is used directly as an index; with no saved key it reads 0, and a
        // value at or above levels.Length throws.
        levels[PlayerPrefs.GetInt("levelnumber")].SetActive(true);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
