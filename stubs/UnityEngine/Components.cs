// Stand-in for the Unity engine, not the engine itself: camera, physics, GUI, mesh and sound
// components, kept as plain as the game's scripts allow. There is no renderer and no speaker.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
        public float nearClipPlane = 0.3f;

        // The first enabled Camera on an active object tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (GameObject g in Engine.Live())
                {
                    Camera c = g.GetComponent<Camera>();
                    if (g.tag == "MainCamera" && c != null && c.enabled)
                    {
                        return c;
                    }
                }
                return null;
            }
        }

        float TanY { get { return MathF.Tan(fieldOfView * MathF.PI / 360); } }
        float TanX { get { return TanY * Screen.width / Screen.height; } }

        // The view direction through a screen point, at depth 1 along the view axis.
        Vector3 Through(Vector3 p)
        {
            return new Vector3((p.x / Screen.width * 2 - 1) * TanX, (p.y / Screen.height * 2 - 1) * TanY, 1);
        }

        public Ray ScreenPointToRay(Vector3 p) { return new Ray(transform.position, transform.rotation * Through(p)); }

        public Vector3 ScreenToWorldPoint(Vector3 p) { return transform.position + transform.rotation * (Through(p) * p.z); }

        public Vector3 WorldToScreenPoint(Vector3 world)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (world - transform.position);
            return new Vector3((l.x / l.z / TanX + 1) * Screen.width / 2, (l.y / l.z / TanY + 1) * Screen.height / 2, l.z);
        }
    }

    public class Collider : Component
    {
        public bool isTrigger;
        public bool enabled = true;
    }

    // An axis-aligned box round the transform's world position; rotation is ignored.
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);

        internal Vector3 Min { get { return transform.position + center - size * 0.5f; } }
        internal Vector3 Max { get { return transform.position + center + size * 0.5f; } }
    }

    public class Rigidbody : Component
    {
        public float mass = 1;
        public Vector3 velocity;
        public bool freezeRotation;

        // One 0.02 s physics step of the force.
        public void AddForce(Vector3 force) { velocity = velocity + force * (0.02f / mass); }
    }

    public abstract class GUIElement : Behaviour
    {
        // Screen pixels, y up from the bottom; x and y of the transform are viewport coordinates.
        public abstract Rect GetScreenRect();

        public bool HitTest(Vector3 screenPosition) { return GetScreenRect().Contains(screenPosition); }
    }

    public class GUIText : GUIElement
    {
        public string text = "";
        public Color color = Color.white;

        // 10 px a character to the right, 20 px down.
        public override Rect GetScreenRect()
        {
            Vector3 p = transform.position;
            return new Rect(p.x * Screen.width, p.y * Screen.height - 20, 10 * text.Length, 20);
        }
    }

    public class GUITexture : GUIElement
    {
        public Rect pixelInset;

        public override Rect GetScreenRect()
        {
            Vector3 p = transform.position;
            return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
        }
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class Material
    {
        public Color color = Color.white;
    }

    public class Renderer : Behaviour
    {
        public Material material = new Material();
    }

    public class MeshRenderer : Renderer { }

    public class AudioClip : Object { }

    // No speaker: playing and stopping are written to standard output.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("sound: " + name + (clip == null ? "" : " " + clip.name));
        }

        public void Stop()
        {
            if (isPlaying)
            {
                isPlaying = false;
                Console.WriteLine("sound stops: " + name);
            }
        }
    }
}
