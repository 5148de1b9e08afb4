/*
 * Drives the in-race UI: hides every dialog on load, forwards the jump and attack buttons to the
 * player controller, and pauses play by dropping Time.timeScale to a near-zero value while a
 * dialog is open. Level progress is kept in PlayerPrefs, with "LevelNo" as the current level and
 * "UnLocked" as the unlock count. GameComplete raises the unlock count, and LeveUpButtonPressed
 * advances the current level before reloading a scene. Every scene load first restores timeScale
 * to 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UIHandler : MonoBehaviour
{
    public ThirdPersonController player;
    public GameObject HelpDialogue;
    public GameObject PauseScreenDialogue, GameCompleteDialogue, GameFailDialogue,GamePlayENDHelpDialogue;
    public PlacementExample TapJoy;

  
    int LevelNO;
    int UnLockedLev;
    bool LevUpCheck;
    /// <summary>
    /// Awake runs before Start, so each dialog starts hidden however it was saved in the scene.
    /// </summary>
    void Awake()
    {
        
        HelpDialogue.SetActive(false);
        PauseScreenDialogue.SetActive(false);
        GameCompleteDialogue.SetActive(false);
        GameFailDialogue.SetActive(false);
        GamePlayENDHelpDialogue.SetActive(false);
    }
    
    void Start()
    {
        
        // Lets LeveUpButtonPressed advance LevelNo at most once per scene load.
        LevUpCheck = true;
    }
    
    public void JumpButtonPressed()
    {
        player.isJumping = true;

    }
    public void AttackButtonPressed()
    {
        player.AttackStart();

    }
    public void PauseButtonPressed()
    {
        AdInitializer.ShowChartboost();
        PauseScreenDialogue.SetActive(true);
        Time.timeScale = 0.001f;
    }
    public void ResumeButtonPressed()
    {
        Time.timeScale = 1f;
        PauseScreenDialogue.SetActive(false);
        HelpDialogue.SetActive(false);
    }
    public void EndHelpDialogueButtonPressed ()
    {
        Time.timeScale = 1f;
        GamePlayENDHelpDialogue.SetActive(false);
        PauseScreenDialogue.SetActive(false);
        HelpDialogue.SetActive(false);
        // Invoke counts scaled time, so the 2-second delay depends on timeScale having been set
        // back to 1 just above.
        Invoke("GameComplete",2f);
        
    }
    public void GameComplete ()
    {
        AdInitializer.ShowAdmobIntestetial();
        Time.timeScale = 0.0001f;

        LevelNO = PlayerPrefs.GetInt("LevelNo");

        UnLockedLev = PlayerPrefs.GetInt("UnLocked");

        // Only finishing the highest unlocked level unlocks another. For example, LevelNo 2 with
        // UnLocked 3 becomes 4, while replaying level 1 leaves it at 3. The count is capped at 8.
        if (LevelNO + 1 == UnLockedLev)
        {
            PlayerPrefs.SetInt("UnLocked", PlayerPrefs.GetInt("UnLocked") + 1);
            if (PlayerPrefs.GetInt("UnLocked") > 8)
            {
                PlayerPrefs.SetInt("UnLocked", 8);
            }

        }


        GameCompleteDialogue.SetActive(true);
    }
    public void RestartButtonPressed()
    {
        AdInitializer.ShowChartboost();
        Time.timeScale = 1f;
        SceneManager.LoadScene("race_track_lake");
    }
    public void HomeButtonPressed ()
    {
        AdInitializer.ShowAdmobIntestetial();
        Time.timeScale = 1f;
        SceneManager.LoadScene("LevelSelection");

    }
    public void TimeOver ()
    {
        GameFailDialogue.SetActive(true);
        AdInitializer.ShowAdmobIntestetial();
        Time.timeScale = 0.001f;
    }
    public void HelpDialogueInGamePlayButtonPressed()
    {
        TapJoy.GameFailAdd();
        HelpDialogue.SetActive(true);
        Time.timeScale = 0.0001f;
    }
    public void LeveUpButtonPressed ()
    {
        LevelNO = PlayerPrefs.GetInt("LevelNo");

        UnLockedLev = PlayerPrefs.GetInt("UnLocked");
        if (LevUpCheck)
        {
            LevUpCheck = false;
            if (LevelNO < UnLockedLev)
            {

                PlayerPrefs.SetInt("LevelNo", PlayerPrefs.GetInt("LevelNo") + 1);

                // With LevelNo 7 and UnLocked 8, the increment gives 8, which is above 7, so play
                // returns to level selection.
                if (PlayerPrefs.GetInt("LevelNo") > 7)
                {
                    Time.timeScale = 1f;
                    SceneManager.LoadScene("LevelSelection");
                  

                }

            }
        }
        

       
        // Also reached when the guard skipped the increment, so a repeat press reloads the race at
        // the stored level.
        if (PlayerPrefs.GetInt("LevelNo") <= 7)
        {
            Time.timeScale = 1f;
            SceneManager.LoadScene("race_track_lake");
        }
       


    }
}
