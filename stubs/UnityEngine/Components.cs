// Stand-in for the game engine (not the engine itself): the engine's own components that the
// program touches: colliders (state kept; only the host's tap hits one), Camera (plain maths, no
// rendering), AudioSource (silent, its state kept), Animator and MeshFilter (nothing animates or
// draws).
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;
        public Vector3 center { get; set; }
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (GameObject go in EngineHost.SceneObjects(false))
                    if (go.tag == "MainCamera" && go.Lookup(typeof(Camera)) is Camera c) return c;
                return null;
            }
        }

        public RenderTexture targetTexture { get; set; }
        // Orthographic view as NGUI's cameras have it: one world unit to half the screen height.
        const float orthographicSize = 1f;

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 v = transform.InverseTransformPoint(p);
            float k = Screen.height / 2f / orthographicSize;
            return new Vector3(Screen.width / 2f + v.x * k, Screen.height / 2f + v.y * k, v.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float k = Screen.height / 2f / orthographicSize;
            return transform.TransformPoint(new Vector3((p.x - Screen.width / 2f) / k, (p.y - Screen.height / 2f) / k, p.z));
        }

        public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0f)), transform.rotation * Vector3.forward); }

        public void Render() { }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = clip != null; }
        public void Pause() { isPlaying = false; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip c) { }
        public void PlayOneShot(AudioClip c, float volumeScale) { }
    }

    public class Animator : Behaviour
    {
        // Nothing animates here.
        public void SetBool(string name, bool value) { }
    }

    public class MeshFilter : Component { }

    public static class Physics
    {
        const int DefaultRaycastLayers = ~(1 << 2);

        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray, out hitInfo, maxDistance, DefaultRaycastLayers); }

        // No geometry here: the ray from the finger hits the tapped object (Input.Tap) while the
        // tap lasts, if it is active, has an enabled collider and lies on a layer of the mask.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default(RaycastHit);
            GameObject go = Input.Touched;
            Collider c = go != null && go.activeInHierarchy ? go.Lookup(typeof(Collider)) as Collider : null;
            if (c == null || !c.enabled || (layerMask & (1 << go.layer)) == 0) return false;
            hitInfo = new RaycastHit { collider = c, point = go.transform.position };
            return true;
        }
    }

    public struct LayerMask
    {
        // The engine's layers, then the game's own: the board's points lie on "Board".
        static readonly string[] s_Names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Board" };

        public int value { get; set; }

        public static int NameToLayer(string layerName) { return System.Array.IndexOf(s_Names, layerName); }

        public static implicit operator int(LayerMask m) { return m.value; }
        public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
    }

    public enum KeyCode
    {
        None = 0, Escape = 27, A = 97, B = 98, M = 109, N = 110, T = 116, U = 117, Y = 121
    }

    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static class Handheld
    {
        public static void Vibrate() { }
    }
}
