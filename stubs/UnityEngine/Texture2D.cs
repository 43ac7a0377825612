// Stand-in for UnityEngine.Texture2D: a texture whose pixels live in memory. Nothing is rendered, so reading the
// screen leaves it blank; image bytes given to it are kept, their size read from the PNG/JPEG header.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public enum TextureFormat { RGB24 = 3, ARGB32 = 5 }

	public sealed class Texture2D : Texture
	{
		Color[] m_pixels;
		byte[] m_encoded;   // image file bytes as loaded, until the pixels are changed

		internal Texture2D(int width, int height) : this(width, height, TextureFormat.ARGB32, true) { }

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			m_width = width;
			m_height = height;
			this.format = format;
		}

		public TextureFormat format { get; private set; }

		Color[] Pixels { get { return m_pixels ?? (m_pixels = new Color[Math.Max(0, m_width * m_height)]); } }

		// keeps the bytes; false (size unchanged) when they are not a PNG or JPEG image
		internal bool LoadImage(byte[] data)
		{
			int w, h;
			if (data == null || !(ReadPngSize(data, out w, out h) || ReadJpegSize(data, out w, out h))) return false;
			m_width = w;
			m_height = h;
			m_pixels = null;
			m_encoded = (byte[])data.Clone();
			return true;
		}

		static bool ReadPngSize(byte[] d, out int w, out int h)
		{
			w = h = 0;
			if (d.Length < 24 || d[0] != 0x89 || d[1] != (byte)'P' || d[2] != (byte)'N' || d[3] != (byte)'G') return false;
			w = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
			h = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23];
			return true;
		}

		static bool ReadJpegSize(byte[] d, out int w, out int h)
		{
			w = h = 0;
			if (d.Length < 4 || d[0] != 0xFF || d[1] != 0xD8) return false;
			int i = 2;
			while (i + 9 < d.Length && d[i] == 0xFF)
			{
				int marker = d[i + 1], len = (d[i + 2] << 8) | d[i + 3];
				if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
				{
					h = (d[i + 5] << 8) | d[i + 6];
					w = (d[i + 7] << 8) | d[i + 8];
					return true;
				}
				i += 2 + len;
			}
			return false;
		}

		public void SetPixels(Color[] colors, int miplevel)
		{
			if (miplevel != 0) return;   // only the full-size level is kept
			Array.Copy(colors, Pixels, Math.Min(colors.Length, Pixels.Length));
			m_encoded = null;
		}

		// no screen is rendered: what is read is blank, the texture keeps its pixels
		public void ReadPixels(Rect source, int destX, int destY) { }

		public void Apply() { }

		// bilinear sample at uv in [0,1] (repeating outside)
		public Color GetPixelBilinear(float u, float v)
		{
			if (m_width <= 0 || m_height <= 0) return new Color(0f, 0f, 0f, 0f);
			float fx = u * m_width - 0.5f, fy = v * m_height - 0.5f;
			int x0 = (int)Math.Floor(fx), y0 = (int)Math.Floor(fy);
			float tx = fx - x0, ty = fy - y0;
			Color a = Lerp(At(x0, y0), At(x0 + 1, y0), tx), b = Lerp(At(x0, y0 + 1), At(x0 + 1, y0 + 1), tx);
			return Lerp(a, b, ty);
		}

		Color At(int x, int y)
		{
			x = ((x % m_width) + m_width) % m_width;
			y = ((y % m_height) + m_height) % m_height;
			return Pixels[y * m_width + x];
		}

		static Color Lerp(Color a, Color b, float t)
		{
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}

		// the loaded image bytes as they came, else the pixels as an 8-bit RGBA PNG
		public byte[] EncodeToPNG()
		{
			if (m_encoded != null) return (byte[])m_encoded.Clone();
			var raw = new MemoryStream();
			for (int y = m_height - 1; y >= 0; y--)   // PNG rows run top-down, texture rows bottom-up
			{
				raw.WriteByte(0);
				for (int x = 0; x < m_width; x++)
				{
					Color c = Pixels[y * m_width + x];
					raw.WriteByte(ToByte(c.r)); raw.WriteByte(ToByte(c.g)); raw.WriteByte(ToByte(c.b)); raw.WriteByte(ToByte(c.a));
				}
			}
			var z = new MemoryStream();
			using (var zs = new ZLibStream(z, CompressionLevel.Optimal, true)) raw.WriteTo(zs);
			var png = new MemoryStream();
			png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);
			var ihdr = new byte[13];
			PutInt(ihdr, 0, m_width); PutInt(ihdr, 4, m_height);
			ihdr[8] = 8; ihdr[9] = 6;   // 8 bits, RGBA
			Chunk(png, "IHDR", ihdr);
			Chunk(png, "IDAT", z.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static byte ToByte(float f) { return (byte)Math.Round(Mathf.Clamp01(f) * 255f); }

		static void PutInt(byte[] b, int at, int v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }

		static void Chunk(Stream s, string type, byte[] data)
		{
			var head = new byte[8];
			PutInt(head, 0, data.Length);
			for (int i = 0; i < 4; i++) head[4 + i] = (byte)type[i];
			s.Write(head, 0, 8);
			s.Write(data, 0, data.Length);
			uint crc = 0xFFFFFFFF;
			for (int i = 4; i < 8 + data.Length; i++)
			{
				crc ^= i < 8 ? head[i] : data[i - 8];
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			var tail = new byte[4];
			PutInt(tail, 0, (int)~crc);
			s.Write(tail, 0, 4);
		}
	}
}
