// Stand-in for Unity's Transform and RectTransform: a hierarchy of local positions, rotations and
// scales, with world position and rotation worked out through the parents.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		Transform parent_transform;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		internal void CopyFrom (Transform other)
		{
			localPosition = other.localPosition;
			localRotation = other.localRotation;
			localScale = other.localScale;
			parent_transform = other.parent_transform;
			children.AddRange (other.children);
			children.ForEach (child => child.parent_transform = this);
			if (parent_transform != null)
				parent_transform.children[parent_transform.children.IndexOf (other)] = this;
		}

		internal void AddChild (Transform child)
		{
			child.parent_transform = this;
			children.Add (child);
		}

		/// <summary>
		/// Internal in this stub, while Unity's lossyScale is a public read-only property, so
		/// scripts can't read it here.
		/// </summary>
		internal Vector3 lossyScale => parent == null ? localScale : Vector3.Scale (parent.lossyScale, localScale);

		public Vector3 position {
			get => parent == null ? localPosition : parent.position + parent.rotation * Vector3.Scale (parent.lossyScale, localPosition);
			set {
				if (parent == null) { localPosition = value; return; }
				var local = Inverse (parent.rotation) * (value - parent.position);
				var scale = parent.lossyScale;
				localPosition = new Vector3 (local.x / scale.x, local.y / scale.y, local.z / scale.z);
			}
		}

		public Quaternion rotation {
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Inverse (parent.rotation) * value;
		}

		static Quaternion Inverse (Quaternion q) => new Quaternion (-q.x, -q.y, -q.z, q.w);

		/// <summary>Setting the parent keeps the world position and rotation, as Unity does.</summary>
		public Transform parent {
			get => parent_transform;
			set {
				var world_position = position;
				var world_rotation = rotation;
				parent_transform?.children.Remove (this);
				parent_transform = value;
				value?.children.Add (this);
				position = world_position;
				rotation = world_rotation;
			}
		}

		public int childCount => children.Count;

		public Transform GetChild (int index) => children[index];

		public Transform root => parent == null ? this : parent.root;

		public void Translate (float x, float y, float z) => position = position + rotation * new Vector3 (x, y, z);

		public void Rotate (float x, float y, float z) => localRotation = localRotation * Quaternion.Euler (x, y, z);

		public void LookAt (Transform target) => rotation = Quaternion.LookRotation (target.position - position);
	}

	/// <summary>
	/// Adds nothing to Transform in this stub, unlike Unity's RectTransform, which adds anchors, a
	/// pivot and a size for UI layout.
	/// </summary>
	public class RectTransform : Transform
	{
	}
}
