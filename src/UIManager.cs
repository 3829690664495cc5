/*
 * Handles scene-level UI actions: it shows the end-of-round modal with the matching panel and
 * sound, toggles the data panel, loads the title or main scene, and quits.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UIManager : MonoBehaviour
{
    public GameObject modalPanel;
    public GameObject successPanel;
    public GameObject failPanel;
    public GameObject dataPanel;

    /// <summary>
    /// Exactly one of the success and fail panels is left active, so a later call replaces whatever
    /// the previous call showed.
    /// </summary>
    public void ShowModal(bool success)
    {
        AudioManager.StopBGM(false, 2f);
        modalPanel.SetActive(true);
        if (success) {
            AudioManager.PlaySFX("SUCCESS_YIPEE_1");
            successPanel.SetActive(true);
            failPanel.SetActive(false);
        } else {
            AudioManager.PlaySFX("FAIL_1");
            failPanel.SetActive(true);
            successPanel.SetActive(false);
        }
    }

    public void ToggleDataPanel()
    {
        dataPanel.SetActive(!dataPanel.active);
    }

    public void TitleScreen()
    {
        AudioManager.DisableSoundImmediate();
        AudioManager.EnableSoundImmediate();
        AudioManager.PlaySFX("BEEP_NPC_01");
        // Time.timeScale is global and survives scene loads, so it is reset to 1 before loading in
        // case it was changed.
        Time.timeScale = 1;
        SceneManager.LoadScene("Title");
    }

    public void LoadMainGame()
    {
        AudioManager.DisableSoundImmediate();
        AudioManager.EnableSoundImmediate();
        AudioManager.PlaySFX("BEEP_NPC_02");
        Time.timeScale = 1;
        SceneManager.LoadScene("Main");
    }

    public void Quit()
    {
        Application.Quit();
    }
}
