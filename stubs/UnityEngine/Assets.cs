// Stand-in for Unity's engine (UnityEngine): art, sound and canvases. There is no art, sound device
// or renderer here, so sprites and clips are blank and named only, and a sound that plays writes its
// clip's name to standard output, unless the listener is muted.
using System;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void Play()
        {
            // A source plays silently while the listener's volume is 0.
            if (AudioListener.volume == 0f)
            {
                return;
            }
            Console.WriteLine("sound: " + (clip == null ? "none" : clip.name));
        }
    }

    public class AudioListener : Behaviour
    {
        public static float volume = 1f;
    }

    public class Canvas : Behaviour
    {
    }

    public static class Resources
    {
        /// <summary>
        /// There is no art here: the asset is blank and named after its path.
        /// </summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            T oAsset = new T();
            oAsset.name = path;
            return oAsset;
        }
    }
}
