/*
 * Level selection screen. Start enables each level button whose PlayerPrefs key equals its level
 * number, a key the levelN scripts write in their own Start, so a level stays locked until that
 * has happened. The next and previuos methods page a carousel by swapping three objects per page,
 * and level_start saves the chosen index, shows the loading panel and loads mainscene five seconds
 * later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class missionselection : MonoBehaviour
{
    public GameObject loading;
    /// <summary>
    /// Per-page objects numbered 1 to 10; on each page one holder, one select and one Level object
    /// are active together.
    /// </summary>
    public GameObject holder1, holder2, holder3, holder4, holder5, holder6, holder7, holder8, holder9, holder10;
    public GameObject select1, select2, select3, select4, select5, select6, select7, select8, select9, select10;
    /// <summary>
    /// Buttons for the levels; level1 is never changed here, so it keeps the interactable state set
    /// in the scene.
    /// </summary>
    public Button level1, level2, level3, level4, level5, level6, level7, level8, level9, level10;
    public GameObject Level1,Level2, Level3, Level4, Level5, Level6, Level7, Level8, Level9, Level10;
    // Use this for initialization
    void Start()
    {
        // GetInt returns 0 for a key never saved, which never equals 2, so level 2 stays locked
        // until the level2 script has run once.
        if(PlayerPrefs.GetInt ("level2") == 2)
        {
            level2.interactable = true;
        }
        if (PlayerPrefs.GetInt("level3") == 3)
        {
            level3.interactable = true;
        }
        if (PlayerPrefs.GetInt("level4") == 4)
        {
            level4.interactable = true;
        }
        if (PlayerPrefs.GetInt("level5") == 5)
        {
            level5.interactable = true;
        }
        if (PlayerPrefs.GetInt("level6") == 6)
        {
            level6.interactable = true;
        }
        if (PlayerPrefs.GetInt("level7") == 7)
        {
            level7.interactable = true;
        }
        if (PlayerPrefs.GetInt("level8") == 8)
        {
            level8.interactable = true;
        }
        if (PlayerPrefs.GetInt("level9") == 9)
        {
            level9.interactable = true;
        }
        if (PlayerPrefs.GetInt("level10") == 10)
        {
            level10.interactable = true;
        }
    }
    /// <summary>
    /// Called with a level index; levelunlocking later reads the saved value to pick which of its
    /// levels objects stays active, so a must be a valid index into that array, e.g. a = 0 keeps
    /// levels[0].
    /// </summary>
    public void level_start(int a)
    {
        PlayerPrefs.SetInt("levelnumber", a);
        load();
        // The five-second delay keeps the loading panel up before mainscene replaces this scene.
        Invoke("gamestart", 5f);
    }
    // Update is called once per frame
    void Update()
    {

    }



    /// <summary>
    /// Returns to mainmenu at once, with no loading panel.
    /// </summary>
    public void back()
    {
        SceneManager.LoadScene("mainmenu");
    }
    /// <summary>
    /// Steps from page 1 to page 2 by showing page 2's three objects and hiding page 1's; each
    /// nextN does the same from N to N+1, and there is no next10, so page 10 is the last.
    /// </summary>
    public void next1()
    {
        Level2.SetActive(true);
        Level1.SetActive(false);
        select1.SetActive(false);
        select2.SetActive(true);
        holder2.SetActive(true);
        holder1.SetActive(false);
    }
    public void next2()
    {

        Level3.SetActive(true);
        Level2.SetActive(false);
        select2.SetActive(false);
        select3.SetActive(true);
        holder3.SetActive(true);
        holder2.SetActive(false);
    }
    public void next3()
    {
        Level4.SetActive(true);
        Level3.SetActive(false);
        select3.SetActive(false);
        select4.SetActive(true);
        holder4.SetActive(true);
        holder3.SetActive(false);
    }
    public void next4()
    {
        Level5.SetActive(true);
        Level4.SetActive(false);
        select4.SetActive(false);
        select5.SetActive(true);
        holder5.SetActive(true);
        holder4.SetActive(false);
    }
    public void next5()
    {
        Level6.SetActive(true);
        Level5.SetActive(false);
        select5.SetActive(false);
        select6.SetActive(true);
        holder6.SetActive(true);
        holder5.SetActive(false);
    }
    public void next6()
    {
        Level7.SetActive(true);
        Level6.SetActive(false);
        select6.SetActive(false);
        select7.SetActive(true);
        holder7.SetActive(true);
        holder6.SetActive(false);
    }
    public void next7()
    {
        Level8.SetActive(true);
        Level7.SetActive(false);
        select7.SetActive(false);
        select8.SetActive(true);
        holder8.SetActive(true);
        holder7.SetActive(false);
    }
    public void next8()
    {
        Level9.SetActive(true);
        Level8.SetActive(false);
        select8.SetActive(false);
        select9.SetActive(true);
        holder9.SetActive(true);
        holder8.SetActive(false);
    }
    public void next9()
    {
        Level10.SetActive(true);
        Level9.SetActive(false);
        select9.SetActive(false);
        select10.SetActive(true);
        holder10.SetActive(true);
        holder9.SetActive(false);
    }

    /// <summary>
    /// Undoes next1 by showing page 1 and hiding page 2; each previuosN steps from page N+1 back to
    /// N and expects page N+1 to be the one showing, otherwise two pages stay visible.
    /// </summary>
    public void previuos1()
    {
        Level2.SetActive(false);
        Level1.SetActive(true);
        select1.SetActive(true);
        select2.SetActive(false);
        holder1.SetActive(true);
        holder2.SetActive(false);
    }
    public void previuos2()
    {
        Level3.SetActive(false);
        Level2.SetActive(true);
        select2.SetActive(true);
        select3.SetActive(false);
        holder2.SetActive(true);
        holder3.SetActive(false);
    }
    public void previuos3()
    {
        Level4.SetActive(false);
        Level3.SetActive(true);
        select3.SetActive(true);
        select4.SetActive(false);
        holder3.SetActive(true);
        holder4.SetActive(false);
    }
    public void previuos4()
    {
        Level5.SetActive(false);
        Level4.SetActive(true);
        select4.SetActive(true);
        select5.SetActive(false);
        holder4.SetActive(true);
        holder5.SetActive(false);
    }
    public void previuos5()
    {
        Level6.SetActive(false);
        Level5.SetActive(true);

        select5.SetActive(true);
        select6.SetActive(false);
        holder5.SetActive(true);
        holder6.SetActive(false);
    }
    public void previuos6()
    {
        Level7.SetActive(false);
        Level6.SetActive(true);
        select6.SetActive(true);
        select7.SetActive(false);
        holder6.SetActive(true);
        holder7.SetActive(false);
    }
    public void previuos7()
    {
        Level8.SetActive(false);
        Level7.SetActive(true);
        
        select7.SetActive(true);
        select8.SetActive(false);
        holder7.SetActive(true);
        holder8.SetActive(false);
    }
    public void previuos8()
    {
        Level9.SetActive(false);
        Level8.SetActive(true);
        select8.SetActive(true);
        select9.SetActive(false);
        holder8.SetActive(true);
        holder9.SetActive(false);
    }
    public void previuos9()
    {
        Level10.SetActive(false);
        Level9.SetActive(true);
        select9.SetActive(true);
        select10.SetActive(false);
        holder9.SetActive(true);
        holder10.SetActive(false);
    }
    /// <summary>
    /// Run by Invoke from level_start; being public, it can also be called directly to load
    /// mainscene without saving a level number.
    /// </summary>
    public void gamestart()
    {
        SceneManager.LoadScene("mainscene");
    }
    /// <summary>
    /// Shows the loading panel; level_start calls it before scheduling gamestart.
    /// </summary>
    public void load()
    {
        loading.SetActive(true);
    }
}
