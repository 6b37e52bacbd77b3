/*
 * Keeps one sound player alive across scene loads through the static Instance and plays short
 * clips on request, muting the AudioSource on each play when the SOUND setting is 0.
 */
using UnityEngine;

public class MusicController : MonoBehaviour
{
    public static MusicController Instance;

    public AudioClip buttonAudioClip;
    public AudioClip bonusAudioClip;
    public AudioClip powerUpAudioClip;
    public AudioClip headShotClip;

    private AudioSource _audioSource;

    private void Awake()
    {
        // A later copy destroys itself, so Instance keeps pointing at the first object.
        if (Instance != null)
        {
            Destroy(gameObject);
        } else
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
    }

    private void Start()
    {
        _audioSource = GetComponent<AudioSource>();
    }

    void CheckVolume()
    {
        // Checked before every clip, so a change to SOUND takes effect on the next sound.
        if (PlayerPrefs.GetInt("SOUND") == 0)
        {
            _audioSource.mute = true;
        } else
        {
            _audioSource.mute = false;
        }
    }

    public void PlayButtonSound()
    {
        CheckVolume();
        _audioSource.PlayOneShot(buttonAudioClip);
    }

    public void PlayBonusSound()
    {
        CheckVolume();
        _audioSource.PlayOneShot(bonusAudioClip);
    }

    public void PlayPowerUpSound()
    {
        CheckVolume();
        _audioSource.PlayOneShot(powerUpAudioClip);
    }

    public void PlayHeadShotSound()
    {
        CheckVolume();
        _audioSource.PlayOneShot(headShotClip);
    }
}
