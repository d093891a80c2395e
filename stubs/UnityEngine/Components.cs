// Stand-in for the Unity engine's built-in components and assets: animation, audio, physics bodies
// and colliders, camera, renderers and GUI elements. Nothing is drawn, heard or simulated: each
// keeps the state that the scripts set and the host reads; collisions are the host's to deliver.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Material : Object { }
    public class AudioClip : Object { }

    public class AnimationClip : Object
    {
        public float length;
    }

    public enum WrapMode { Once = 1, Loop = 2, ClampForever = 8 }

    public class AnimationState
    {
        public string name;
        public float length, speed = 1, weight, normalizedTime;

        public static implicit operator bool(AnimationState state) { return state != null; }
    }

    public class Animation : Behaviour, IEnumerable
    {
        List<AnimationState> states = new List<AnimationState>();

        public WrapMode wrapMode;

        public AnimationState this[string name] { get { return states.Find(s => s.name == name); } }

        public void AddClip(AnimationClip clip, string newName)
        {
            states.Add(new AnimationState { name = newName, length = clip.length });
        }

        /// <summary>Makes the clip the playing one; false when there is no clip of that name.</summary>
        public bool Play(string name)
        {
            AnimationState playing = this[name];
            if (playing == null)
                return false;
            foreach (AnimationState s in states)
                s.weight = s == playing ? 1 : 0;
            return true;
        }

        public void CrossFade(string name) { Play(name); }

        public bool IsPlaying(string name)
        {
            AnimationState s = this[name];
            return s != null && s.weight == 1;
        }

        public IEnumerator GetEnumerator() { return states.GetEnumerator(); }

        internal override void Copied()
        {
            states = states.ConvertAll(s => new AnimationState { name = s.name, length = s.length, speed = s.speed });
        }
    }

    /// <summary>Plays nothing; it keeps every clip that it was given to play, for the host to see.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop, isPlaying;
        public List<AudioClip> played = new List<AudioClip>();

        public void Play()
        {
            isPlaying = true;
            played.Add(clip);
        }

        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip) { played.Add(clip); }

        internal override void Copied() { played = new List<AudioClip>(); }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic, freezeRotation;

        public void WakeUp() { }
    }

    public class Collider : Component { }

    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
    }

    public class CapsuleCollider : Collider { }

    public class CharacterController : Collider
    {
        /// <summary>Set by the host: nothing here moves a character.</summary>
        public Vector3 velocity;
    }

    public class Collision
    {
        public GameObject gameObject { get; private set; }

        public Collision(GameObject other) { gameObject = other; }
    }

    public static class Physics
    {
        /// <summary>The nearest of the scene's active sphere colliders that the ray meets within distance.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
        {
            hit = new RaycastHit { distance = float.MaxValue };
            foreach (GameObject o in Engine.scene)
            {
                SphereCollider sphere = (SphereCollider)o.GetComponent(typeof(SphereCollider));
                if (!o.active || sphere == null)
                    continue;
                Vector3 center = o.transform.TransformPoint(sphere.center);
                Vector3 toOrigin = ray.origin - center;
                float b = Vector3.Dot(toOrigin, ray.direction);
                float disc = b * b - Vector3.Dot(toOrigin, toOrigin) + sphere.radius * sphere.radius;
                if (disc < 0)
                    continue;
                float t = -b - (float)Math.Sqrt(disc);
                if (t < 0)
                    t = -b + (float)Math.Sqrt(disc);
                if (t < 0 || t > distance || t >= hit.distance)
                    continue;
                Vector3 point = ray.origin + ray.direction * t;
                hit = new RaycastHit { point = point, normal = (point - center).normalized, distance = t, collider = sphere };
            }
            return hit.collider != null;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
        {
            return Raycast(new Ray(origin, direction), out hit, distance);
        }
    }

    /// <summary>A perspective camera; the screen's origin is its bottom left corner.</summary>
    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        public static Camera main
        {
            get
            {
                foreach (GameObject o in Engine.scene)
                {
                    Camera camera = (Camera)o.GetComponent(typeof(Camera));
                    if (o.active && o.tag == "MainCamera" && camera != null && camera.enabled)
                        return camera;
                }
                return null;
            }
        }

        float halfHeight { get { return (float)Math.Tan(fieldOfView * Math.PI / 360); } }
        float aspect { get { return (float)Screen.width / Screen.height; } }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = transform.InverseTransformPoint(position);
            return new Vector3((p.x / (p.z * halfHeight * aspect) + 1) / 2 * Screen.width,
                (p.y / (p.z * halfHeight) + 1) / 2 * Screen.height, p.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return transform.TransformPoint(new Vector3((position.x / Screen.width * 2 - 1) * position.z * halfHeight * aspect,
                (position.y / Screen.height * 2 - 1) * position.z * halfHeight, position.z));
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 far = ScreenToWorldPoint(new Vector3(position.x, position.y, 1));
            return new Ray(transform.position, far - transform.position);
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
    }

    public class LineRenderer : Renderer
    {
        public Vector3[] positions = new Vector3[0];
        public float startWidth, endWidth;

        public void SetVertexCount(int count) { Array.Resize(ref positions, count); }
        public void SetPosition(int index, Vector3 position) { positions[index] = position; }

        public void SetWidth(float start, float end)
        {
            startWidth = start;
            endWidth = end;
        }

        internal override void Copied() { positions = (Vector3[])positions.Clone(); }
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Rect pixelInset;

        /// <summary>
        /// Whether a screen point lies in the rect that pixelInset places at the transform's
        /// position, a fraction of the screen.
        /// </summary>
        public bool HitTest(Vector3 screenPosition)
        {
            Vector3 at = transform.position;
            return new Rect(at.x * Screen.width + pixelInset.x, at.y * Screen.height + pixelInset.y,
                pixelInset.width, pixelInset.height).Contains(screenPosition);
        }
    }

    public class GUIText : Behaviour
    {
        public string text;
    }
}
