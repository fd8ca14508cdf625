// Stand-in for the Unity engine's audio and vibration (AudioClip, AudioSource, Handheld): nothing
// is played; each call is logged.
namespace UnityEngine
{
    /// <summary>
    /// In this stub a clip can be made with new and holds only a name, unlike Unity, where clips
    /// come from AudioClip.Create or loaded assets.
    /// </summary>
    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            Debug.Log("AudioSource " + gameObject.name + ": PlayOneShot " + clip.name);
        }

        public void Play()
        {
            Debug.Log("AudioSource " + gameObject.name + ": Play");
        }

        public void Stop()
        {
            Debug.Log("AudioSource " + gameObject.name + ": Stop");
        }

        public void Pause()
        {
            Debug.Log("AudioSource " + gameObject.name + ": Pause");
        }

        public void UnPause()
        {
            Debug.Log("AudioSource " + gameObject.name + ": UnPause");
        }
    }

    public static class Handheld
    {
        public static void Vibrate()
        {
            Debug.Log("Handheld: Vibrate");
        }
    }
}
