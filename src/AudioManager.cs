/*
 * Controls music and sound effects through static methods that reach the single instance stored by
 * Awake, so none of them may run before Awake. StopBGM either stops the music at once or starts a
 * fade. Update then carries the fade out on unscaled time until the volume reaches zero.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public AudioSource bgmSource;
    public AudioSource sfxSource;

    static AudioManager instance;
    bool fading;
    float fadeSpeed;

    void Awake()
    {
        instance = this;
    }

    void Update()
    {
        if (!fading) return;
        bgmSource.volume -= fadeSpeed * Time.unscaledDeltaTime;
        if (bgmSource.volume <= 0) StopBGM(true, 0);
    }

    public static void StopBGM(bool immediate, float fadeTime)
    {
        instance.fading = !immediate;
        if (immediate) instance.bgmSource.Stop();
        else instance.fadeSpeed = instance.bgmSource.volume / fadeTime;
    }

    public static void PlaySFX(string sfxName)
    {
        instance.sfxSource.clip = Resources.Load<AudioClip>("SFX/" + sfxName);
        instance.sfxSource.Play();
    }

    public static void DisableSoundImmediate()
    {
        StopBGM(true, 0);
        instance.sfxSource.Stop();
        instance.bgmSource.mute = instance.sfxSource.mute = true;
    }

    public static void EnableSoundImmediate()
    {
        instance.bgmSource.mute = instance.sfxSource.mute = false;
    }
}
