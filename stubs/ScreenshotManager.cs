// Stand-in for the ScreenshotManager plug-in, which saves to the phone's photo album, a device that
// can't be had here: Save writes a blank PNG of the screen's size into a folder named after the album.
using System.Collections;
using System.IO;
using System.IO.Compression;
using UnityEngine;

public static class ScreenshotManager
{
	// Where the albums go; tests point it at a temporary folder.
	public static string Folder = Path.Combine(Directory.GetCurrentDirectory(), "Screenshots");

	public static IEnumerator Save(string fileName, string albumName, bool callback)
	{
		yield return null;
		string album = Path.Combine(Folder, albumName);
		Directory.CreateDirectory(album);
		string path;
		for (int n = 1; File.Exists(path = Path.Combine(album, fileName + "_" + n + ".png")); n++) { }
		File.WriteAllBytes(path, Png(Screen.width, Screen.height));
		Debug.Log("Screenshot saved to " + path);
	}

	static byte[] Png(int width, int height)
	{
		MemoryStream pixels = new MemoryStream();
		using (ZLibStream zlib = new ZLibStream(pixels, CompressionLevel.Optimal)) {
			byte[] row = new byte[1 + width * 3];
			for (int y = 0; y < height; y++) zlib.Write(row, 0, row.Length);
		}
		MemoryStream png = new MemoryStream();
		png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
		MemoryStream header = new MemoryStream();
		BigEndian(header, (uint)width);
		BigEndian(header, (uint)height);
		header.Write(new byte[] { 8, 2, 0, 0, 0 }, 0, 5);
		Chunk(png, "IHDR", header.ToArray());
		Chunk(png, "IDAT", pixels.ToArray());
		Chunk(png, "IEND", new byte[0]);
		return png.ToArray();
	}

	static void Chunk(Stream png, string type, byte[] data)
	{
		byte[] body = new byte[4 + data.Length];
		for (int i = 0; i < 4; i++) body[i] = (byte)type[i];
		data.CopyTo(body, 4);
		BigEndian(png, (uint)data.Length);
		png.Write(body, 0, body.Length);
		uint crc = 0xFFFFFFFF;
		foreach (byte b in body) {
			crc ^= b;
			for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
		}
		BigEndian(png, ~crc);
	}

	static void BigEndian(Stream s, uint value)
	{
		s.Write(new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value }, 0, 4);
	}
}
