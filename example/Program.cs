// The host's part, which the Unity engine does: builds the game's scene, starts it and clicks UIManager's buttons named on the command line.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

// bgmSource and sfxSource are set before Awake is sent, because AudioManager's static methods
// reach them through the instance that Awake stores.
var audio = new GameObject("AudioManager");
var audioManager = audio.AddComponent<AudioManager>();
var music = audioManager.bgmSource = audio.AddComponent<AudioSource>();
var sfx = audioManager.sfxSource = audio.AddComponent<AudioSource>();
music.clip = new AudioClip { name = "BGM" };
music.Play();

var image = new GameObject("Image");
image.AddComponent<Image>();
var text = new GameObject("Text");
text.AddComponent<Text>();
var interestManager = new GameObject("InterestManager").AddComponent<InterestManager>();
interestManager.interestImageComponent = image;
interestManager.interestBioComponent = text;

var ui = new GameObject("UIManager").AddComponent<UIManager>();
var panels = new[] { "modalPanel", "successPanel", "failPanel", "dataPanel" }.Select(name => new GameObject(name)).ToArray();
// All four panels start hidden, so the list of shown panels printed after each click reflects only
// what the clicks turned on.
foreach (var panel in panels) panel.SetActive(false);
(ui.modalPanel, ui.successPanel, ui.failPanel, ui.dataPanel) = (panels[0], panels[1], panels[2], panels[3]);

var scene = new[] { audio, image, text, interestManager.gameObject, ui.gameObject }.Concat(panels).ToArray();
// Calls a method by name on every component of each scene object, in the array's order.
void Send(string message) { foreach (var gameObject in scene) gameObject.SendMessage(message); }
// Awake reaches every object before any Start, as in Unity.
Send("Awake");
Send("Start");
Console.WriteLine($"Picture: {image.GetComponent<Image>().sprite.name}\n{text.GetComponent<Text>().text}\n");

foreach (var arg in args)
{
    // An argument is a UIManager method name, optionally followed by a colon and a bool:
    // "ShowModal:true" calls ShowModal(true), and "Quit" calls Quit() with no arguments.
    var click = arg.Split(':');
    typeof(UIManager).GetMethod(click[0]).Invoke(ui, click.Length > 1 ? new object[] { bool.Parse(click[1]) } : null);
    Time.unscaledDeltaTime = 0.25f;
    // Twelve frames of 0.25 s advance unscaled time by 3 seconds after each click, so fades driven
    // from Update progress even when timeScale is 0.
    for (int frame = 0; frame < 12; frame++) Send("Update");
    Console.WriteLine($"{arg}: scene '{SceneManager.GetActiveScene().name}', timeScale {Time.timeScale}, shown [{string.Join(", ", panels.Where(p => p.activeSelf).Select(p => p.name))}], "
        + $"music {(music.isPlaying ? "playing" : "stopped")} at volume {music.volume}, last sound {sfx.clip?.name ?? "none"}, quit {!Application.isPlaying}");
}
