// Stand-in for the Unity engine, written for this project (not the real engine): textures, sprites,
// materials, audio, camera, colliders, rigidbody, animator and the clipboard. There is no renderer,
// sound device, physics or animation here: these keep the values scripts set and read.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public enum TextureFormat
    {
        RGB24 = 3
    }

    public sealed class Texture2D : Texture
    {
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
        }

        // No renderer: there are no pixels to read.
        public void ReadPixels(Rect source, int destX, int destY)
        {
        }

        public void Apply()
        {
        }
    }

    public sealed class Sprite : Object
    {
    }

    public sealed class Material : Object
    {
        readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        internal Material()
        {
        }

        public Material(Material source)
        {
            name = source.name;
            ints = new Dictionary<string, int>(source.ints);
        }

        public void SetInt(string propertyName, int value) => ints[propertyName] = value;
    }

    public sealed class AudioClip : Object
    {
    }

    // No sound device: Play keeps the source "playing" until Pause or Stop. A one-shot does not
    // change isPlaying; the last one-shot clip is kept in lastOneShotClip.
    public sealed class AudioSource : Behaviour
    {
        float sourceVolume = 1f;

        public AudioClip clip;
        public bool mute;
        public AudioClip lastOneShotClip;

        public bool isPlaying { get; private set; }

        public float volume
        {
            get => sourceVolume;
            set => sourceVolume = value < 0 ? 0 : value > 1 ? 1 : value;
        }

        public void Play()
        {
            if (clip != null)
            {
                isPlaying = true;
            }
        }

        public void Pause() => isPlaying = false;

        public void Stop() => isPlaying = false;

        public void PlayOneShot(AudioClip clip) => lastOneShotClip = clip;
    }

    public sealed class Camera : Behaviour
    {
        // The first enabled camera on an active object tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Runtime.SceneObjects())
                {
                    if (go.CompareTag("MainCamera") && go.activeInHierarchy)
                    {
                        Camera c = go.GetComponent<Camera>();
                        if (c != null && c.enabled)
                        {
                            return c;
                        }
                    }
                }
                return null;
            }
        }
    }

    // No physics: the flags are kept, nothing collides.
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public sealed class BoxCollider : Collider
    {
    }

    public sealed class SphereCollider : Collider
    {
    }

    public sealed class CapsuleCollider : Collider
    {
    }

    public sealed class Rigidbody : Component
    {
        public bool isKinematic;
    }

    // No animation plays: parameters are kept, the state is never at a named state.
    public sealed class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public float speed = 1f;

        public void SetBool(string name, bool value) => bools[name] = value;

        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo();

        internal override void OnCloned() => bools = new Dictionary<string, bool>(bools);
    }

    public struct AnimatorStateInfo
    {
        public float normalizedTime => 0f;

        public bool IsName(string name) => false;
    }

    public class GUIContent
    {
        public string text;

        public GUIContent()
        {
            text = "";
        }

        public GUIContent(string text)
        {
            this.text = text;
        }
    }

    public static class GUIUtility
    {
        // Where a clipboard would hold copied text.
        public static string systemCopyBuffer { get; set; } = "";
    }

    public class TextEditor
    {
        bool allSelected;

        public GUIContent content = new GUIContent();

        // Focusing selects the whole text.
        public void OnFocus() => allSelected = true;

        public void Copy()
        {
            if (allSelected && content != null)
            {
                GUIUtility.systemCopyBuffer = content.text;
            }
        }
    }
}
