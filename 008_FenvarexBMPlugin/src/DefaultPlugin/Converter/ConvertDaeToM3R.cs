/*
 * Wraps an external converter program that turns a .dae or .fbx model into an .m3r file. The
 * constructor works out the output path and its folder from ConverterArgs. Execute checks that the
 * converter and the input exist, creates the output folder, builds the command line and starts the
 * converter.
 */
using System;
using System.IO;
using Fenvarex.BM.Plugin.Converter;
using Fenvarex.BM.Plugin.DefaultPlugin.Resources;

namespace Fenvarex.BM.Plugin.DefaultPlugin.Converter
{
	public class ConvertDaeToM3R : ConvertBase
	{
		private const string m3rconv = "./bmconv.exe";
	
		private string m_inFile;
		private string m_outFile;
		private string m_option;
		private string m_outFolder;

		public ConvertDaeToM3R( ConverterArgs args )
			:base(args)
		{
			m_inFile = args.InPath;
			m_outFile = args.OutPath;
			m_option = args.Option;
			// When no output path is given, every ".dae" and ".fbx" in the input path becomes
			// ".m3r", so "a/b.fbx" gives "a/b.m3r".
			m_outFile = !string.IsNullOrEmpty(m_outFile) ? m_outFile : m_inFile.Replace(".dae", ".m3r").Replace(".fbx", ".m3r");
			// This is empty when the output path has no directory part, and then Execute creates
			// no folder.
			m_outFolder = Path.GetDirectoryName(m_outFile);
		}

		#region DisposePattern

		public override void Dispose()
		{
			base.Dispose();
		}

		#endregion

		#region IConverter の実装

		public override bool Execute()
		{
			// check
			if (System.IO.File.Exists(m3rconv).Equals(false))
			{
				string Log = string.Format(GlobalStrings.MSG_NotFoundFile, m3rconv);
				Console.Error.WriteLine(Log);
				return false;
			}

			if (File.Exists(m_inFile).Equals(false))
			{
				string Log = string.Format(GlobalStrings.MSG_NotFoundFile, m_inFile);
				Console.Error.WriteLine(Log);
				return false;
			}

			if (string.IsNullOrEmpty(m_outFolder) == false)
			{
				if (System.IO.Directory.Exists(m_outFolder).Equals(false))
				{
					System.IO.Directory.CreateDirectory(m_outFolder);
				}
			}

			// Options go first, then the quoted input and output paths, so paths with spaces stay
			// single arguments.
			string arg = m_option + " --input=\"" + m_inFile + "\" --output=\"" + m_outFile + "\"";
			// exec
			// True only means the converter was started; its own result is not checked here.
			return Execute(m3rconv, arg, Path.GetDirectoryName(m_inFile));
		}

		#endregion
	}
}
