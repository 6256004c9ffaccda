// Stand-in for the Unity engine (UnityEngine): cameras, sphere colliders and ray casts, animations
// with events, and audio sources, written from the game's calls. Nothing is drawn or heard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        // Vertical, in degrees.
        public float fieldOfView = 60;

        Vector3 Local(Vector3 p)
        {
            float t = (float)Math.Tan(fieldOfView * Math.PI / 360), aspect = (float)Screen.width / Screen.height;
            return new Vector3((p.x / Screen.width * 2 - 1) * t * aspect, (p.y / Screen.height * 2 - 1) * t, 1);
        }

        // From the camera through a screen point (bottom-left origin).
        public Ray ScreenPointToRay(Vector3 p) { return new Ray(transform.position, transform.rotation * Local(p)); }

        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (w - transform.position);
            Vector3 one = Local(new Vector3(Screen.width, Screen.height, 0));
            return new Vector3((l.x / l.z / one.x + 1) * Screen.width / 2, (l.y / l.z / one.y + 1) * Screen.height / 2, l.z);
        }
    }

    public class Collider : Component { }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Collider collider;
        public Transform transform { get { return collider.transform; } }
    }

    public static class Physics
    {
        // Hits on active colliders within the distance, in scene order: the engine sets no order.
        public static RaycastHit[] RaycastAll(Ray ray, float distance)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (GameObject go in Engine.objects)
            {
                // Only sphere colliders are tested, by radius alone at the object's position;
                // Unity tests every collider type and scales the radius with the transform.
                SphereCollider s = go.GetComponent<SphereCollider>();
                if (s == null || !go.activeInHierarchy) continue;
                Vector3 c = go.transform.position, oc = ray.origin - c;
                float b = Vector3.Dot(oc, ray.direction), q = b * b - (Vector3.Dot(oc, oc) - s.radius * s.radius);
                if (q < 0) continue;
                float d = -b - (float)Math.Sqrt(q);
                if (d < 0 || d > distance) continue;
                hits.Add(new RaycastHit { point = ray.origin + ray.direction * d, distance = d, collider = s });
            }
            return hits.ToArray();
        }
    }

    public class AnimationEvent
    {
        public float time;
        public string functionName;
    }

    public class AnimationClip : Object
    {
        public float length;
        public List<AnimationEvent> events = new List<AnimationEvent>();
    }

    public class AnimationState
    {
        public AnimationClip clip;
    }

    // Plays one clip at a time, looping; its events are sent to this object as the clip passes
    // their time.
    public class Animation : Behaviour
    {
        public List<AnimationClip> clips = new List<AnimationClip>();
        public string playing;
        float time;

        public AnimationState this[string clipName]
        {
            get { AnimationClip c = Find(clipName); return c == null ? null : new AnimationState { clip = c }; }
        }
        AnimationClip Find(string clipName) { return clips.Find(c => c.name == clipName); }

        public void Play(string clipName)
        {
            if (Find(clipName) == null) { Debug.LogWarning("no clip " + clipName); return; }
            playing = clipName;
            time = 0;
        }
        public void Stop() { playing = null; }
        public void Stop(string clipName) { if (playing == clipName) playing = null; }

        internal void Tick()
        {
            AnimationClip c = playing == null ? null : Find(playing);
            if (c == null || c.length <= 0) return;
            float to = time + Time.deltaTime;
            foreach (AnimationEvent e in c.events.ToArray())
                if ((e.time >= time && e.time < to) || e.time < to - c.length) gameObject.SendMessage(e.functionName);
            time = to >= c.length ? to - c.length : to;
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public AudioClip clip;
        public bool isPlaying;
        /// <summary>
        /// This stub sets isPlaying even when no clip is assigned; in Unity, a source with no clip
        /// plays nothing and isPlaying stays false.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }
}
