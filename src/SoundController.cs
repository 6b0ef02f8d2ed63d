/*
 * Start stores the instance in Static, so other scripts can play the click sound through it.
 */
using UnityEngine;

public class SoundController : MonoBehaviour
{
    public static SoundController Static;
    public AudioSource ClickSound;

    void Start()
    {
        Static = this;
    }

    public void PlayClickSound()
    {
        ClickSound.Play();
    }
}
