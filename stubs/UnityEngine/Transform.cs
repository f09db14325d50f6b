// Stand-in for Unity's Transform: a parent/child hierarchy with position and rotation (scale is kept,
// not applied).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                // Only the links change, so the local values stay and the world position follows
                // the new parent. Unity's parent setter keeps the world position and rotation
                // instead.
                if (parentTransform != null)
                    parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null)
                    value.children.Add(this);
            }
        }

        public Transform root
        {
            get { return parentTransform == null ? this : parentTransform.root; }
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
            set { localPosition = parentTransform == null ? value : parentTransform.rotation.Inverse() * (value - parentTransform.position); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : parentTransform.rotation.Inverse() * value; }
        }

        public Vector3 localEulerAngles
        {
            set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }
        public Vector3 right { get { return rotation * new Vector3(1, 0, 0); } }

        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }

        public void Rotate(Vector3 eulers)
        {
            localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
        }

        public Vector3 TransformDirection(Vector3 direction)
        {
            return rotation * direction;
        }

        public int GetSiblingIndex()
        {
            // A root gives 0 here, where Unity gives its index among the scene's roots.
            return parentTransform == null ? 0 : parentTransform.children.IndexOf(this);
        }

        internal bool IsUnder(Transform ancestor)
        {
            return this == ancestor || (parentTransform != null && parentTransform.IsUnder(ancestor));
        }
    }

    public class RectTransform : Transform
    {
    }
}
