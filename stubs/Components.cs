// Stand-in for the Unity engine's components and platform (UnityEngine): camera, box collider and ray cast, input,
// particles, animation, sound, text, screen and application. There is no renderer, speaker or phone here:
// what plays, plays for a while on the game clock, and the camera looks straight down, screen point (x, y) being world (x, z).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public class Camera : Component
    {
        public Rect rect = new Rect(0f, 0f, 1f, 1f);

        public static Camera main
        {
            get { return Object.FindObjectsOfType<Camera>(false).Find(camera => camera.tag == "MainCamera"); }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            // This stub ignores the camera's rotation, field of view and rect, unlike Unity, which
            // casts the ray through the camera's projection.
            return new Ray(new Vector3(position.x, transform.position.y, position.y), new Vector3(0f, -1f, 0f));
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public BoxCollider collider;
    }

    public class BoxCollider : Component
    {
        public Vector3 size = new Vector3(1f, 1f, 1f);
    }

    public static class Physics
    {
        // the nearest active box collider on the ray, boxes turned and scaled with their transforms
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float nearest = float.MaxValue;
            foreach (BoxCollider box in Object.FindObjectsOfType<BoxCollider>(false))
            {
                Quaternion inverse = Quaternion.Inverse(box.transform.rotation);
                Vector3 origin = inverse * (ray.origin - box.transform.position);
                Vector3 direction = inverse * ray.direction;
                Vector3 scale = box.transform.localScale;
                Vector3 half = new Vector3(box.size.x * scale.x, box.size.y * scale.y, box.size.z * scale.z) * 0.5f;

                float enter = 0f, exit = float.MaxValue;
                for (int axis = 0; axis < 3; axis++)
                {
                    if (Math.Abs(direction[axis]) < 1e-6f)
                    {
                        if (Math.Abs(origin[axis]) > half[axis])
                        {
                            exit = -1f;
                        }
                        continue;
                    }
                    float t1 = (-half[axis] - origin[axis]) / direction[axis];
                    float t2 = (half[axis] - origin[axis]) / direction[axis];
                    enter = Math.Max(enter, Math.Min(t1, t2));
                    exit = Math.Min(exit, Math.Max(t1, t2));
                }

                // A ray that starts inside a box hits it here at distance 0, unlike Unity, which
                // does not detect colliders the ray starts inside.
                if (enter <= exit && enter < nearest)
                {
                    nearest = enter;
                    hitInfo.collider = box;
                }
            }
            return hitInfo.collider != null;
        }
    }

    public enum KeyCode
    {
        Escape
    }

    // The frame's input: the host sets it, the frame reads it, then it is cleared.
    public static class Input
    {
        static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static bool mouseDown;

        public static Vector3 mousePosition { get; private set; }

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseDown;
        }

        public static void KeyDown(KeyCode key)
        {
            keysDown.Add(key);
        }

        public static void MouseDown(Vector3 position)
        {
            mouseDown = true;
            mousePosition = position;
        }

        internal static void EndFrame()
        {
            keysDown.Clear();
            mouseDown = false;
        }
    }

    // Particles, animations and sounds: Play starts them, and they stop by themselves after their length.
    public class Playable : Component
    {
        public float length = 1f;
        float endTime = -1f;

        public bool isPlaying
        {
            get { return Time.time < endTime; }
        }

        public void Play()
        {
            endTime = Time.time + length;
        }

        public void Stop()
        {
            endTime = -1f;
        }
    }

    public class ParticleSystem : Playable
    {
    }

    public class Animation : Playable
    {
    }

    public class AudioSource : Playable
    {
    }

    public class TextMesh : Component
    {
        public string text = string.Empty;
    }

    public class Sprite : Object
    {
    }

    public enum TextureFormat
    {
        RGB24
    }

    // No renderer: a screenshot texture stays blank.
    public class Texture2D : Object
    {
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
        }

        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
        {
        }

        public void Apply()
        {
        }

        public byte[] EncodeToPNG()
        {
            // Gives an empty array in this stub, while Unity returns the encoded PNG bytes.
            return new byte[0];
        }
    }

    public class WaitForEndOfFrame
    {
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed sizes here, while Unity reports the device's screen.
        /// </summary>
        public static int width = 1080;
        public static int height = 1920;
        public static float dpi = 480f;
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork
    }

    public enum RuntimePlatform
    {
        Android
    }

    public enum SystemLanguage
    {
        Chinese,
        ChineseSimplified,
        ChineseTraditional,
        English,
        French,
        German,
        Japanese,
        Korean,
        Russian
    }

    // The phone the game runs on; a test may set its network, and where the game's data is written.
    public static class Application
    {
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static string persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "IdleCarMerge");
        public static bool quit;
        public static string openedURL;

        public static SystemLanguage systemLanguage
        {
            get
            {
                switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
                {
                    case "ko": return SystemLanguage.Korean;
                    case "ja": return SystemLanguage.Japanese;
                    case "de": return SystemLanguage.German;
                    case "fr": return SystemLanguage.French;
                    case "ru": return SystemLanguage.Russian;
                    case "zh": return SystemLanguage.Chinese;
                    // Any other language reads as English here, while Unity reports the device's
                    // own language.
                    default: return SystemLanguage.English;
                }
            }
        }

        public static void Quit()
        {
            // Only sets a flag here, while Unity closes the application.
            quit = true;
        }

        public static void OpenURL(string url)
        {
            // Only records the address here, while Unity hands it to the system to open.
            openedURL = url;
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current = new EventSystem();

        // the host's taps land on the world; its buttons are pressed by name
        public bool IsPointerOverGameObject(int pointerId)
        {
            return false;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = string.Empty;
        public int fontSize = 14;
    }

    public class Image : Component
    {
        public float fillAmount = 1f;
        public Sprite sprite;
    }

    public class Button : Component
    {
    }
}
