/*
 * Exposes an image import and export plugin for .tga files. The exporter writes the file itself,
 * pixel by pixel. The importer hands the path to an external image loader.
 */
using System;
using System.Drawing;
using System.IO;
using Fenvarex.BM.Plugin.ImageIO;

namespace Fenvarex.BM.Plugin.DefaultPlugin.ImageIO
{
	public class TGAPlugin : BasePlugin, IImageIOPlugin
	{
		#region IPlugin の実装
		public override string ID
		{
			get { return "TGAPlugin"; }
		}

		public override string DisplayName
		{
			get { return "TGA Plugin"; }
		}

		public override string Description
		{
			get { return "Export/Import for TGA File"; }
		}

		public override bool HasConfigDialog
		{
			get { return false; }
		}

		public override void ShowConfigDialog()
		{
		}

		public override bool Initialize()
		{
			base.Initialize();

			return true;
		}

		public override void Dispose()
		{
			// Base disposal is skipped once HasFinished is true.
			if(HasFinished == false)
			{
				base.Dispose();
			}
		}
		#endregion

		#region IImageIOPlugin の実装
		public bool IsAccept(Uri filePath)
		{
			// The extension is lowercased before the compare, so "IMG.TGA" is accepted as well.
			string ext = Path.GetExtension(filePath.AbsoluteUri).ToLower();
			return ext == FileExt;
		}

		public string FileExt
		{
			get { return ".tga"; }
		}
		public string FileExtFillter
		{
			get { return "TGA File(*.tga)|*.tga"; }
		}
		public bool EnableExporter
		{
			get { return true; }
		}
		public bool EnableImporter
		{
			get { return true; }
		}
		
		public bool ImageExporter(Uri outFilePath, System.Drawing.Image image)
		{
			// Writes an uncompressed 32-bit TGA: 18-byte header, then BGRA rows from the bottom up.
			using (Bitmap bmp = new Bitmap(image))
			using (BinaryWriter w = new BinaryWriter(File.Create(outFilePath.LocalPath)))
			{
				// Image type 2 means uncompressed true-color, with no image ID and no colour map;
				// the zeros that follow are the map fields and the X and Y origin.
				w.Write(new byte[] { 0, 0, 2, 0, 0, 0, 0, 0, 0, 0, 0, 0 });
				w.Write((short)bmp.Width);
				w.Write((short)bmp.Height);
				w.Write((byte)32);
				// 8 alpha bits per pixel, with the top-left-origin bit clear, so readers expect
				// rows from the bottom, which the loop below writes.
				w.Write((byte)8);
				for (int y = bmp.Height - 1; y >= 0; y--)
				{
					for (int x = 0; x < bmp.Width; x++)
					{
						Color c = bmp.GetPixel(x, y);
						// Each pixel takes 4 bytes, so a 2x2 image produces 18 + 16 = 34 bytes.
						w.Write(new byte[] { c.B, c.G, c.R, c.A });
					}
				}
			}
			// Errors from File.Create or the writer are thrown, not returned, so the result is
			// true whenever the method returns.
			return true;
		}
		
		public System.Drawing.Image ImageImporter(Uri inFilePath)
		{
			return Fenvarex.ImageLoader.Loader.LoadFromFile(inFilePath.LocalPath);
		}
		#endregion
	}
}
