/*
 * Stands in for Unity's AudioSource. No sound is made; it keeps what was played.
 */
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }
        public List<AudioClip> playedOneShots { get; } = new List<AudioClip>();

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip clip)
        {
            playedOneShots.Add(clip);
        }
    }
}
