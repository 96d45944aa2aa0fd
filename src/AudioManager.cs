using UnityEngine;

public enum AudioSoundType
{
    None,
    click,
    bgm,
    gandong,
}

/// <summary>
/// Looping music and one-shot sounds, each clip loaded from the audio folder by its type's name.
/// </summary>
public class AudioManager : MonoBehaviour
{
    public static AudioManager Instance;
    AudioSource musicSource, soundSource;

    void Awake()
    {
        Instance = this;
        musicSource = gameObject.AddComponent<AudioSource>();
        musicSource.loop = true;
        soundSource = gameObject.AddComponent<AudioSource>();
    }

    public void PlayMusic(AudioSoundType type)
    {
        musicSource.clip = Resources.Load<AudioClip>(UtilPath.audio + type);
        musicSource.Play();
    }

    public void PlaySound(AudioSoundType type)
    {
        soundSource.PlayOneShot(Resources.Load<AudioClip>(UtilPath.audio + type));
    }
}
