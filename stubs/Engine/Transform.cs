// Stand-in for the Unity engine, written for this project (not the real engine): Transform (place,
// rotation, scale and the parent/child tree) and RectTransform.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 localPos;
        Quaternion localRot = Quaternion.identity;
        Vector3 localScl = Vector3.one;
        // The euler angles last set, given back while the rotation is unchanged (normalised to
        // [0, 360)), so that what a script set reads back as it was set.
        Vector3? eulerHint;

        internal Transform()
        {
        }

        internal void CopyLocalFrom(Transform t)
        {
            localPos = t.localPos;
            localRot = t.localRot;
            localScl = t.localScl;
            eulerHint = t.eulerHint;
            if (this is RectTransform r && t is RectTransform s)
            {
                r.sizeDelta = s.sizeDelta;
            }
        }

        public Vector3 localPosition
        {
            get => localPos;
            set => localPos = value;
        }

        /// <summary>
        /// Internal in this stub, unlike Unity, where localRotation is public. Setting it clears
        /// the euler hint, so localEulerAngles afterwards reads back from the quaternion.
        /// </summary>
        internal Quaternion localRotation
        {
            get => localRot;
            set
            {
                localRot = value;
                eulerHint = null;
            }
        }

        public Vector3 localScale
        {
            get => localScl;
            set => localScl = value;
        }

        public Vector3 localEulerAngles
        {
            get => eulerHint ?? localRot.eulerAngles;
            set
            {
                localRot = Quaternion.Euler(value);
                eulerHint = new Vector3(Quaternion.NormalizeAngle(value.x), Quaternion.NormalizeAngle(value.y), Quaternion.NormalizeAngle(value.z));
            }
        }

        public Vector3 position
        {
            get => (object)parentT == null ? localPos : parentT.LocalToWorld(localPos);
            set => localPos = (object)parentT == null ? value : parentT.WorldToLocal(value);
        }

        public Quaternion rotation
        {
            get => (object)parentT == null ? localRot : parentT.rotation * localRot;
            set => localRotation = (object)parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
        }

        public Vector3 eulerAngles
        {
            get => (object)parentT == null || parentT.rotation == Quaternion.identity ? localEulerAngles : rotation.eulerAngles;
            set
            {
                if ((object)parentT == null || parentT.rotation == Quaternion.identity)
                {
                    localEulerAngles = value;
                }
                else
                {
                    rotation = Quaternion.Euler(value);
                }
            }
        }

        public Vector3 forward => rotation * Vector3.forward;

        /// <summary>
        /// Internal in this stub, unlike Unity, where lossyScale is public. Here it is the product
        /// of the local scales up the parent chain, with rotation not taken into account.
        /// </summary>
        internal Vector3 lossyScale => (object)parentT == null ? localScl : Vector3.Scale(parentT.lossyScale, localScl);

        Vector3 LocalToWorld(Vector3 p)
        {
            Vector3 q = localPos + localRot * Vector3.Scale(localScl, p);
            return (object)parentT == null ? q : parentT.LocalToWorld(q);
        }

        Vector3 WorldToLocal(Vector3 w)
        {
            Vector3 q = (object)parentT == null ? w : parentT.WorldToLocal(w);
            Vector3 p = Quaternion.Inverse(localRot) * (q - localPos);
            return new Vector3(Div(p.x, localScl.x), Div(p.y, localScl.y), Div(p.z, localScl.z));
        }

        static float Div(float a, float b) => b == 0 ? 0 : a / b;

        // Moves along the object's own axes.
        public void Translate(Vector3 translation) => position += rotation * translation;

        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

        // Turns about the object's own axes.
        public void Rotate(Vector3 eulers) => localRotation = localRot * Quaternion.Euler(eulers);

        public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position, Vector3.up);

        public Transform parent
        {
            get => parentT;
            set => SetParent(value, true);
        }

        public void SetParent(Transform p) => SetParent(p, true);

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (IsNull(p))
            {
                p = null;
            }
            for (Transform t = p; (object)t != null; t = t.parentT)
            {
                if (ReferenceEquals(t, this))
                {
                    Debug.LogError("SetParent: cannot make " + name + " a child of itself or of its own child.");
                    return;
                }
            }
            bool was = go.activeInHierarchy;
            SetParentQuiet(p, worldPositionStays);
            bool now = go.activeInHierarchy;
            if (!was && now)
            {
                Runtime.Activate(go);
            }
            else if (was && !now)
            {
                Runtime.Deactivate(go);
            }
        }

        // Re-links without lifecycle calls.
        internal void SetParentQuiet(Transform p, bool worldPositionStays)
        {
            if (ReferenceEquals(p, parentT))
            {
                return;
            }
            Vector3 pos = position;
            Quaternion rot = rotation;
            Vector3 scale = lossyScale;
            Vector3? hint = eulerHint;
            parentT?.children.Remove(this);
            parentT = p;
            p?.children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = (object)p == null ? Vector3.one : p.lossyScale;
                localScl = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
                if ((object)p == null || p.rotation == Quaternion.identity)
                {
                    eulerHint = hint;
                }
            }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        // A path relative to this transform ("a/b"), inactive children included.
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/', StringSplitOptions.RemoveEmptyEntries))
            {
                t = t.children.Find(c => c.go.name == part);
                if ((object)t == null)
                {
                    return null;
                }
            }
            return t;
        }

        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
    }

    // anchoredPosition is the local position's x and y (anchors and pivot at the centre).
    public sealed class RectTransform : Transform
    {
        public Vector2 sizeDelta;

        internal RectTransform()
        {
        }

        public Vector2 anchoredPosition
        {
            get => new Vector2(localPosition.x, localPosition.y);
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }
    }
}
