/*
 * Creates two AudioSource components on this GameObject in Awake, a looping background track and a
 * non-looping click, then starts the background track in Start and stores itself in a static field
 * so other code can reach playButtonClickSound.
 */
using UnityEngine;

public class AudioScript : MonoBehaviour
{



    public static AudioScript instanceOfAudioScript;
    public AudioClip bgMusic;
    public AudioClip buttonClick;
    private AudioSource buttonClickSource;
    private AudioSource bgMusicAudioSource;

    private void Start()
    {
        instanceOfAudioScript = this;
        // Unity runs Awake before Start, so this source already exists here.
        bgMusicAudioSource.Play();
    }

    AudioSource getAudioSource(AudioClip clip, bool loop, bool playAwake, float vol)
    {
        AudioSource audiosource = gameObject.AddComponent<AudioSource>();
        audiosource.clip = clip;
        audiosource.loop = loop;
        audiosource.playOnAwake = playAwake;
        audiosource.volume = vol;
        return audiosource;
    }

    private void Awake()
    {
        bgMusicAudioSource = getAudioSource(bgMusic, true, true, 0.3f);
        buttonClickSource = getAudioSource(buttonClick, false, false, 0.1f);
    }

    public void playButtonClickSound()
    {
        buttonClickSource.Play();
    }
}
