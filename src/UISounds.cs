/*
 * Plays UI sounds by type. The first call makes the AudioSource on a new GameObject; later calls
 * reuse it but load the clip each time.
 */
using UnityEngine;

/// <summary>
/// Plays Resources/Sound/&lt;type&gt; through one AudioSource.
/// </summary>
public class UISounds : Singleton<UISounds>
{
    public enum UISoundType
    {
        BtnClick
    }

    private AudioSource _audioSource;

    public void PlaySound(UISoundType type)
    {
        if (_audioSource == null)
        {
            _audioSource = new GameObject("UISounds").AddComponent<AudioSource>();
        }
        _audioSource.PlayOneShot(Resources.Load<AudioClip>("Sound/" + type));
    }
}
