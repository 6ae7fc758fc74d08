/*
 * Stand-in for the engine (UnityEngine), not the engine itself: a Transform keeps position and
 * localPosition consistent through its parents (position = parent.position + parent.lossyScale *
 * localPosition); rotation is kept but plays no part in positions.
 */
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 eulerAngles;

		public Transform parent
		{
			get { return parentTransform; }
			set {
				bool wasActive = gameObject.activeInHierarchy;
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
				if (wasActive != gameObject.activeInHierarchy) {
					gameObject.Refresh();
				}
			}
		}

		public Vector3 lossyScale
		{
			get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
		}

		/// <summary>
		/// Position here ignores the parents' rotation, unlike Unity, where a rotated parent turns
		/// its children's offsets.
		/// </summary>
		public Vector3 position
		{
			get {
				return parentTransform == null ? localPosition
					: parentTransform.position + Vector3.Scale(parentTransform.lossyScale, localPosition);
			}
			set {
				if (parentTransform == null) {
					localPosition = value;
					return;
				}
				Vector3 offset = value - parentTransform.position;
				Vector3 scale = parentTransform.lossyScale;
				localPosition = new Vector3(Divide(offset.x, scale.x), Divide(offset.y, scale.y), Divide(offset.z, scale.z));
			}
		}

		static float Divide(float value, float scale)
		{
			return scale == 0 ? 0 : value / scale;
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}
	}
}
