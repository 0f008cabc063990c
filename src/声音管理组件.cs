/*
 * Plays numbered clips through the AudioSource fetched in Awake; each call replaces the current
 * clip, and 音量 is a percentage, so the default 50 sets volume 0.5.
 */
using System.Collections.Generic;
using UnityEngine;

public class 声音管理组件 : MonoSingleton<声音管理组件>
{
    //音效列表,编号0到27
    public List<AudioClip> 音效列表;
    public AudioSource 音效播放器;

    void Awake()
    {
        音效播放器 = GetComponent<AudioSource>();
    }

    //播放编号对应的音效
    public void PlaySound(int 音效编号, bool 是否循环 = false, float 音量 = 50)
    {
        音效播放器.clip = 音效列表[音效编号];
        音效播放器.loop = 是否循环;
        音效播放器.volume = 音量 / 100;
        音效播放器.Play();
    }
}
