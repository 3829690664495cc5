/*
 * xUnit tests that build a small scene by hand and drive the game's scripts directly. Each test
 * instance gets a fresh AudioManager with music playing and a UIManager with four hidden panels.
 * Update goes only to the audio object, in quarter-second frames. Static engine state such as
 * timeScale, the active scene and the quit flag carries over between tests.
 */
using System.Collections.Generic;
using Interests;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Xunit;

public class JobTests
{
    readonly GameObject audio = new GameObject("AudioManager");
    readonly AudioSource music, sfx;
    readonly UIManager ui = new GameObject("UIManager").AddComponent<UIManager>();

    public JobTests()
    {
        var audioManager = audio.AddComponent<AudioManager>();
        music = audioManager.bgmSource = audio.AddComponent<AudioSource>();
        sfx = audioManager.sfxSource = audio.AddComponent<AudioSource>();
        music.Play();
        // Awake points AudioManager's static instance at this test's sources, replacing the one
        // set by any earlier test.
        audio.SendMessage("Awake");
        ui.modalPanel = new GameObject("modal");
        ui.successPanel = new GameObject("success");
        ui.failPanel = new GameObject("fail");
        ui.dataPanel = new GameObject("data");
        foreach (var panel in new[] { ui.modalPanel, ui.successPanel, ui.failPanel, ui.dataPanel }) panel.SetActive(false);
    }

    /// <summary>
    /// Sends one Update for each 0.25 s step below seconds: Frames(1) sends four, and Frames(0.3)
    /// sends two.
    /// </summary>
    void Frames(float seconds)
    {
        Time.unscaledDeltaTime = 0.25f;
        for (float time = 0; time < seconds; time += 0.25f) audio.SendMessage("Update");
    }

    [Fact]
    public void ProfileShowsARandomInterest()
    {
        var image = new GameObject("image").AddComponent<Image>();
        var text = new GameObject("text").AddComponent<Text>();
        var manager = new GameObject("InterestManager").AddComponent<InterestManager>();
        (manager.interestImageComponent, manager.interestBioComponent) = (image.gameObject, text.gameObject);
        var seen = new HashSet<string>();
        // After 60 starts the set must hold exactly these three names, so each interest has to be
        // picked at least once.
        for (int start = 0; start < 60; start++)
        {
            (image.sprite, text.text) = (null, null);
            manager.gameObject.SendMessage("Start");
            Interest interest = InterestManager.interest;
            seen.Add(interest.Name);
            Assert.Equal(interest.ImagePath, image.sprite?.name);
            // The bio must be the name, a blank line, and then only the characters 0, 1 and space.
            Assert.Matches("^" + interest.Name + "\n\n[01 ]+$", text.text);
        }
        Assert.Equal(new HashSet<string> { "Sam-sung-antha", "Asusie", "Delliliah" }, seen);
    }

    [Theory]
    [InlineData(true, "SUCCESS_YIPEE_1")]
    [InlineData(false, "FAIL_1")]
    public void ModalShowsTheRoundsEndAndFadesTheMusicOut(bool success, string sound)
    {
        ui.ShowModal(success);
        Assert.Equal((true, success, !success), (ui.modalPanel.activeSelf, ui.successPanel.activeSelf, ui.failPanel.activeSelf));
        Assert.Equal(sound, sfx.clip.name);
        Assert.True(sfx.isPlaying);
        // The music still plays after four quarter-second frames and has stopped after eight, so
        // the fade that ShowModal starts ends after more than 1 second and within 2.
        Frames(1);
        Assert.True(music.isPlaying);
        Frames(1);
        Assert.False(music.isPlaying);
    }

    [Fact]
    public void DataPanelToggles()
    {
        ui.ToggleDataPanel();
        Assert.True(ui.dataPanel.activeSelf);
        ui.ToggleDataPanel();
        Assert.False(ui.dataPanel.activeSelf);
    }

    [Theory]
    [InlineData(nameof(UIManager.TitleScreen), "Title", "BEEP_NPC_01")]
    [InlineData(nameof(UIManager.LoadMainGame), "Main", "BEEP_NPC_02")]
    public void MenuButtonsCutTheSoundBeepAndLoadTheirScene(string button, string scene, string sound)
    {
        // timeScale is set to 0 first, so the later check that it equals 1 shows that the button
        // restores it.
        Time.timeScale = 0;
        typeof(UIManager).GetMethod(button).Invoke(ui, null);
        Assert.False(music.isPlaying);
        // The beep plays unmuted even though the music was cut.
        Assert.Equal((sound, true, false), (sfx.clip.name, sfx.isPlaying, sfx.mute));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void QuitEndsTheApplication()
    {
        // The quit flag is static and never reset, so it stays false for any later test in the
        // same run.
        ui.Quit();
        Assert.False(Application.isPlaying);
    }

    [Fact]
    public void CopyComponentCopiesFieldsAndWritablePropertiesButNotTheName()
    {
        var destination = new GameObject("copy");
        var copiedManager = Utility.CopyComponent(ui, destination);
        // GameObject compares by reference, so the copy must point at the same panel objects.
        Assert.Equal((ui.modalPanel, ui.dataPanel), (copiedManager.modalPanel, copiedManager.dataPanel));
        var text = new GameObject("text").AddComponent<Text>();
        (text.text, text.name) = ("bio", "original");
        var copiedText = Utility.CopyComponent(text, destination);
        // The name stays null because it is not copied, and the copy belongs to the destination
        // object.
        Assert.Equal(("bio", null, destination), (copiedText.text, copiedText.name, copiedText.gameObject));
        // The copy is the component added to the destination, found there as its first UIManager.
        Assert.Same(copiedManager, destination.GetComponent<UIManager>());
    }

    [Fact]
    public void RandomColourStepsTheHueByTheGoldenRatio()
    {
        var first = Utility.RandomColour(0.5f, 0.8f);
        var second = Utility.RandomColour(0.5f, 0.8f);
        // Through the stub's HSVToRGB, these values match hues of about 0.618 and 0.236 (0.618
        // doubled, less one) at saturation 0.5 and value 0.8; each channel is compared within
        // 0.0001.
        Assert.Equal(new[] { 0.4f, 0.5167f, 0.8f, 0.6334f, 0.8f, 0.4f }, new[] { first.r, first.g, first.b, second.r, second.g, second.b }, (x, y) => System.Math.Abs(x - y) < 1e-4);
    }
}
