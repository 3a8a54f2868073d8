// Stand-in for the Unity engine's Transform and RectTransform: a parent/child tree of local
// position, rotation and scale, with world values worked out through the parents.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// RectTransform adds nothing to Transform in this stub, unlike Unity's, which also carries
    /// anchors, pivot and size.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        Transform Parent;
        internal readonly List<Transform> Children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get { return Parent; } set { SetParent(value); } }
        public Transform root { get { return Parent == null ? this : Parent.root; } }
        public Transform GetChild(int index) { return Children[index]; }
        /// <summary>
        /// This stub enumerates a copy of the child list, so reparenting during a foreach does not
        /// change what the loop visits. Unity's enumerator reads the live children by index.
        /// </summary>
        public IEnumerator GetEnumerator() { return Children.ToArray().GetEnumerator(); }

        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            Vector3 world = position;
            Quaternion worldRotation = rotation;
            Detach();
            Parent = newParent;
            if (newParent != null) newParent.Children.Add(this);
            if (worldPositionStays)
            {
                position = world;
                rotation = worldRotation;
            }
            if (gameObject.activeInHierarchy && gameObject.In_Scene) Scene.Wake(gameObject);
        }

        internal void Detach()
        {
            if (Parent != null) Parent.Children.Remove(this);
            Parent = null;
        }

        Vector3 Lossy_Scale { get { return Parent == null ? localScale : Vector3.Scale(Parent.Lossy_Scale, localScale); } }

        public Vector3 position
        {
            get { return Parent == null ? localPosition : Parent.TransformPoint(localPosition); }
            set { localPosition = Parent == null ? value : Parent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return Parent == null ? localRotation : Parent.rotation * localRotation; }
            set { localRotation = Parent == null ? value : Quaternion.Inverse(Parent.rotation) * value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
        public Vector3 TransformPoint(Vector3 point) { return position + rotation * Vector3.Scale(Lossy_Scale, point); }
        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 local = Quaternion.Inverse(rotation) * (point - position);
            Vector3 scale = Lossy_Scale;
            return new Vector3(local.x / scale.x, local.y / scale.y, local.z / scale.z);
        }

        public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }
        public void LookAt(Transform target) { LookAt(target.position); }
    }

    public class RectTransform : Transform { }
}
