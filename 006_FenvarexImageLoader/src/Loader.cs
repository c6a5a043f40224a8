/*
 * Loads an image file into a Bitmap, picking the loader from the file extension. For .dds and .tga
 * it asks a native library for the size, allocates a 32-bit ARGB bitmap, locks its pixels and lets
 * the native code write straight into that buffer. .bmp and .png go through GDI+. Any exception,
 * zero size or other extension gives a blank 32x32 bitmap.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace Fenvarex.ImageLoader
{
	public class Loader
	{
		//--------------------------------------------------------------
		//--NATIVE FUNCTION DECLARATION
		//--------------------------------------------------------------

		private const string DLLName = "TalneMexNative.dll";

		[DllImport("TalneMexNative.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern unsafe void GetImageSize(
			int image_type, 
			char* filename, 
			int* width, 
			int* height
			);


		[DllImport("TalneMexNative.dll", CallingConvention = CallingConvention.Cdecl)]
		private static extern unsafe void WritePixelData(
			int image_type, 
			char* filename, 
			void* pixel_data
			);

		//--------------------------------------------------------------
		//--PUBLIC FUNCTIONS
		//--------------------------------------------------------------

		static public unsafe Bitmap LoadFromFile(string filename)
		{
			try
			{
				string ext_str = Path.GetExtension(filename).ToLower();
				// Zero means no native path. For example, "photo.TGA" lowercases to ".tga" and
				// gets code 2.
				int format = 0;
				if (".dds" == ext_str)
				{
					format = 1;
				}
				if (".tga" == ext_str)
				{
					format = 2;
				}

				if (format != 0)
				{
					int w = 0; int h = 0;
					// The pinned pointer is valid only inside this block, so both native calls sit
					// here.
					fixed (char* fnamePtr = filename)
					{
						GetImageSize(format, fnamePtr, &w, &h);

						// A zero dimension skips to the later check, which .dds or .tga fails, so
						// the blank bitmap is returned.
						if (w != 0 && h != 0)
						{
							Bitmap return_class = new Bitmap(w, h, PixelFormat.Format32bppArgb);
							// The lock format matches the bitmap's, so Scan0 holds w*h four-byte
							// pixels (64x64 is 16384 bytes).
							BitmapData bmp_data = return_class.LockBits(
								new Rectangle(0, 0, w, h), 
								ImageLockMode.WriteOnly, 
								PixelFormat.Format32bppArgb
								);

							WritePixelData(format, fnamePtr, bmp_data.Scan0.ToPointer());

							return_class.UnlockBits(bmp_data);

							return return_class;
						}
					}
				}

				//fallback to the default Bitmap image loader
				if (".bmp" == ext_str ||
					".png" == ext_str)
				{
					FileStream file_stream = new FileStream(filename, FileMode.Open, FileAccess.Read);
					Image image = Image.FromStream(file_stream);
					// Copying frees the image from its stream, which GDI+ otherwise needs kept
					// open.
					Bitmap bitmap = new Bitmap(image);
					image.Dispose();
					file_stream.Close();
					return bitmap;
				}
			}
			catch
			{
				//fall through to emergency return statement at the bottom
			}

			//In the event that something goes wrong, return a blank 32x32 image
			return new Bitmap(32, 32);
		}
	}
}
