// Stand-in for UnityEngine's audio: AudioClip (a blank clip of a known length), AudioSource (a
// clip plays for its length in game time, or on while it loops) and AudioListener. Nothing is heard.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;
        public float time;
        public float minDistance;
        public float maxDistance;
        bool playing;
        float startedAt;

        public void Play()
        {
            playing = clip != null;
            startedAt = Time.time - time;
        }

        public void Stop()
        {
            playing = false;
        }

        public bool isPlaying
        {
            get { return playing && (loop || Time.time - startedAt < clip.length); }
        }
    }

    public class AudioListener : Behaviour
    {
    }
}
