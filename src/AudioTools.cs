using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 声音工具: each sound plays on an AudioSource of its own, kept under its id until StopSound.
/// </summary>
public class AudioTools
{
    private static Dictionary<int, AudioSource> sounds = new Dictionary<int, AudioSource>();
    private static int lastId = 0;

    /// <summary>
    /// Plays the clip Sound/name and gives its id, above 0; 0 when there is no such clip.
    /// </summary>
    public static int PlaySound(string name, int volume, int priority)
    {
        AudioClip clip = Resources.Load<AudioClip>("Sound/" + name);
        if (clip == null)
        {
            Debug.LogError("AudioTools PlaySound notfind " + name);
            return 0;
        }
        AudioSource source = new GameObject(name).AddComponent<AudioSource>();
        source.clip = clip;
        source.Play();
        sounds.Add(++lastId, source);
        return lastId;
    }

    public static void StopSound(int id)
    {
        AudioSource source;
        if (sounds.TryGetValue(id, out source))
        {
            source.Stop();
            Object.Destroy(source.gameObject);
            sounds.Remove(id);
        }
    }
}
