/*
 * Stand-in for the engine (UnityEngine), not the engine itself: 2D colliders are boxes centred on
 * their object (z 0), sized by their size times the object's lossy scale; no physics is simulated.
 * A PolygonCollider2D takes its size from the object's sprite when it is added.
 */
using System.Linq;

namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		public Vector2 size = new Vector2(1, 1);

		public Bounds bounds
		{
			get {
				Vector3 p = transform.position;
				Vector3 s = transform.lossyScale;
				return new Bounds(new Vector3(p.x, p.y, 0), new Vector3(size.x * System.Math.Abs(s.x), size.y * System.Math.Abs(s.y), 0));
			}
		}
	}

	public class BoxCollider2D : Collider2D
	{
	}

	public class PolygonCollider2D : Collider2D
	{
		internal override void OnAdded()
		{
			Sprite sprite = GetComponent<SpriteRenderer>()?.sprite;
			if (sprite != null) {
				size = new Vector2(sprite.rect.width / sprite.pixelsPerUnit, sprite.rect.height / sprite.pixelsPerUnit);
			}
		}
	}

	public static class Physics2D
	{
		public static Collider2D[] OverlapPointAll(Vector2 point)
		{
			return Engine.objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components)
				.OfType<Collider2D>().Where(c => c.enabled && c.bounds.Contains(point)).ToArray();
		}
	}
}
