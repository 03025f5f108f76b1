/*
 * PlayBg looks up the clip in Clips by its name and plays it on BgSource; Awake stores the
 * instance in Instance.
 */
using System;
using UnityEngine;

public class SoundManagerSingle : MonoBehaviour
{
    public static SoundManagerSingle Instance;

    public AudioSource BgSource;
    public AudioClip[] Clips;

    void Awake()
    {
        Instance = this;
    }

    public void PlayBg(string clipName)
    {
        BgSource.clip = Array.Find(Clips, clip => clip.name == clipName);
        BgSource.Play();
    }
}
