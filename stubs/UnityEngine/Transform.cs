// Stand-in for the Unity engine (UnityEngine): the transform hierarchy, written from the game's calls.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform mParent;
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public int childCount { get { return children.Count; } }

        public Transform parent
        {
            get { return mParent; }
            set
            {
                Vector3 p = position; Quaternion r = rotation;
                if (mParent != null) mParent.children.Remove(this);
                mParent = value;
                if (value != null) value.children.Add(this);
                position = p; rotation = r;
            }
        }

        Vector3 lossyScale { get { return mParent == null ? localScale : Vector3.Scale(mParent.lossyScale, localScale); } }

        public Vector3 position
        {
            get { return mParent == null ? localPosition : mParent.position + mParent.rotation * Vector3.Scale(mParent.lossyScale, localPosition); }
            set
            {
                if (mParent == null) { localPosition = value; return; }
                Vector3 s = mParent.lossyScale, p = Quaternion.Inverse(mParent.rotation) * (value - mParent.position);
                localPosition = new Vector3(p.x / s.x, p.y / s.y, p.z / s.z);
            }
        }

        public Quaternion rotation
        {
            get { return mParent == null ? localRotation : mParent.rotation * localRotation; }
            set { localRotation = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * value; }
        }

        public Transform FindChild(string childName)
        {
            // Matches only a direct child's exact name here; Unity also accepts a path such as
            // "a/b" to reach deeper children.
            foreach (Transform t in children) if (t.gameObject.name == childName && !t.destroyed) return t;
            return null;
        }

        public void LookAt(Transform target) { LookAt(target.position); }
        public void LookAt(Vector3 target)
        {
            Vector3 d = target - position;
            if (d.magnitude > 0) rotation = Quaternion.LookRotation(d);
        }

        public void Translate(float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }
    }
}
