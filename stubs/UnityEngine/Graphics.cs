/*
 * Stand-in for the engine (UnityEngine), not the engine itself: textures keep their pixels in
 * memory, row by row from the bottom left, and sprites and renderers keep what they would draw.
 * Nothing is drawn.
 */
using System;

namespace UnityEngine
{
	public enum TextureFormat
	{
		RGBA32,
		ARGB32
	}

	public class Texture2D : Object
	{
		readonly Color[] pixels;
		public readonly int width;
		public readonly int height;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		/// <summary>
		/// Format and mipmap are ignored here; Unity stores pixels by the format.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height)
		{
		}

		public Color GetPixel(int x, int y)
		{
			// Out-of-range coordinates are always clamped here, whereas Unity clamps or repeats
			// them according to the texture's wrap mode.
			return pixels[Math.Clamp(y, 0, height - 1) * width + Math.Clamp(x, 0, width - 1)];
		}

		public void SetPixel(int x, int y, Color color)
		{
			if (x >= 0 && x < width && y >= 0 && y < height) {
				pixels[y * width + x] = Stored(color);
			}
		}

		// The formats keep 8 bits a channel, so a stored value lies between 0 and 1.
		static Color Stored(Color c)
		{
			return new Color(Math.Clamp(c.r, 0, 1), Math.Clamp(c.g, 0, 1), Math.Clamp(c.b, 0, 1), Math.Clamp(c.a, 0, 1));
		}

		public Color[] GetPixels()
		{
			return (Color[])pixels.Clone();
		}

		public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
		{
			CheckBlock(x, y, blockWidth, blockHeight);
			Color[] block = new Color[blockWidth * blockHeight];
			for (int row = 0; row < blockHeight; row++) {
				Array.Copy(pixels, (y + row) * width + x, block, row * blockWidth, blockWidth);
			}
			return block;
		}

		public void SetPixels(Color[] colors)
		{
			SetPixels(0, 0, width, height, colors);
		}

		public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
		{
			CheckBlock(x, y, blockWidth, blockHeight);
			if (colors.Length < blockWidth * blockHeight) {
				throw new ArgumentException("SetPixels: array size does not match the block");
			}
			for (int row = 0; row < blockHeight; row++) {
				for (int col = 0; col < blockWidth; col++) {
					pixels[(y + row) * width + x + col] = Stored(colors[row * blockWidth + col]);
				}
			}
		}

		void CheckBlock(int x, int y, int blockWidth, int blockHeight)
		{
			if (x < 0 || y < 0 || blockWidth < 0 || blockHeight < 0 || x + blockWidth > width || y + blockHeight > height) {
				throw new ArgumentException("Texture rectangle is out of bounds");
			}
		}

		/// <summary>
		/// Does nothing here; in Unity it uploads the changed pixels to the GPU.
		/// </summary>
		public void Apply()
		{
		}
	}

	public class Sprite : Object
	{
		public Texture2D texture;
		public Rect rect;
		public Vector2 pivot;
		public float pixelsPerUnit;

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
		{
			return new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit, name = texture.name };
		}
	}

	public class Material : Object
	{
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
		public int sortingLayerID;
	}

	public class ParticleSystem : Component
	{
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
	}
}
