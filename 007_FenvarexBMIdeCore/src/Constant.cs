/*
 * Holds the export code's fixed strings and lookup tables: file extensions, progress messages, and
 * two tables that tie each movie or image format to its extension and file-dialog filter. The two
 * filter builders join the table entries into one dialog filter string, and the enums give the
 * movie kinds and the three save modes that the builders switch on.
 */
namespace Fenvarex.BM.IdeCore
{
    using System.Drawing.Imaging;

    public static class Constant
    {
        public const string EXT_PNG = "png";
        public const string EXT_JPG = "jpg";
        public const string EXT_GIF = "gif";
        public const string EXT_TIF = "tif";
        public const string EXT_TGA = "tga";
        public const string EXT_AVI = "avi";
        public const string EXT_DOTPNG = ".png";
        public const string EXT_DOTJPG = ".jpg";
        public const string EXT_DOTBMP = ".bmp";
        public const string EXT_DOTTIF = ".tif";
        public const string EXT_DOTTGA = ".tga";
        public const string EXT_DOTDDS = ".dds";
        public const string EXT_DOTGIF = ".gif";
        public const string EXT_DOTAVI = ".avi";
        public const string EXT_DOTEMF = ".emf";
        public const string EXT_DOTWMF = ".wmf";
        public const string EXT_DOTICO = ".ico";
        public const string UTF8 = "utf-8";
        /// <summary>
        /// Starts with a backslash so it can be appended straight to a directory path that has no
        /// trailing separator.
        /// </summary>
        public const string EXE_GIF_CONVERTER = @"\convert.exe";
        public const int MAX_SECOUND_FOR_CONTEST = 300;
        public const int MAX_MOVIE_SIZE = 0x1400000;
        /// <summary>
        /// {0} is the current frame and {1} the end frame, as passed by the builders' frame loops.
        /// </summary>
        public const string MSGFM_MAKING_MOVIE = "Making a movie file... {0} / {1} [ESC]..Cancel";
        public const string MSGFM_MAKING_GIF = "Making a GIF file... {0} / {1} [ESC]..Cancel";
        public const string MSG_FINALIZING_GIF = "Finalizing..";
        public static readonly MovieFormatArray[] MovieFormats_Table = new MovieFormatArray[] { new MovieFormatArray(MovieIndexType.GIF, ".gif", "GIF File(*.gif)|*.gif"), new MovieFormatArray(MovieIndexType.AVI, ".avi", "AVI File(*.avi)|*.avi") };
        /// <summary>
        /// ImagesBuilder.SavePicture indexes this table with the integer value of ImageFormatType,
        /// so the entry order must follow that enum's values.
        /// </summary>
        public static readonly ImageFormatArray[] ImageFormats_Table = new ImageFormatArray[] { new ImageFormatArray(ImageFormatType.Png, ".png", ImageFormat.Png, "PNG File(*.png)|*.png"), new ImageFormatArray(ImageFormatType.Jpeg, ".jpg", ImageFormat.Jpeg, "JPG File(*.jpg)|*.jpg"), new ImageFormatArray(ImageFormatType.Bmp, ".bmp", ImageFormat.Bmp, "BMP File(*.bmp)|*.bmp"), new ImageFormatArray(ImageFormatType.Tiff, ".tif", ImageFormat.Tiff, "Tiff File(*.tif)|*.tif"), new ImageFormatArray(ImageFormatType.Emf, ".emf", ImageFormat.Emf, "EMF File(*.emf)|*.emf"), new ImageFormatArray(ImageFormatType.Wmf, ".wmf", ImageFormat.Wmf, "WMF File(*.wmf)|*.wmf"), new ImageFormatArray(ImageFormatType.Icon, ".ico", ImageFormat.Icon, "ICON File(*.ico)|*.ico") };

        public static string GetImageExtFiltter()
        {
            // Entries are joined with "|" between them and none after the last; for the movie
            // table this gives "GIF File(*.gif)|*.gif|AVI File(*.avi)|*.avi". An empty table gives
            // an empty string.
            string str = string.Empty;
            for (int i = 0; i < ImageFormats_Table.Length; i++)
            {
                ImageFormatArray array = ImageFormats_Table[i];
                if (i < (ImageFormats_Table.Length - 1))
                {
                    str = str + array.Fillter + @"|";
                }
                else
                {
                    str = str + array.Fillter;
                }
            }
            return str;
        }

        public static string GetMovieExtFiltter()
        {
            string str = string.Empty;
            for (int i = 0; i < MovieFormats_Table.Length; i++)
            {
                MovieFormatArray array = MovieFormats_Table[i];
                if (i < (MovieFormats_Table.Length - 1))
                {
                    str = str + array.Fillter + @"|";
                }
                else
                {
                    str = str + array.Fillter;
                }
            }
            return str;
        }

        public enum MovieIndexType
        {
            GIF = 1,
            AVI = 2
        }

        /// <summary>
        /// Builders cast ApplicationManager.Instance.SaveType to this enum, so TARGET, COLOR_ALPHA
        /// and COMPOSE_OPACITY correspond to 0, 1 and 2.
        /// </summary>
        public enum SaveType
        {
            TARGET,
            COLOR_ALPHA,
            COMPOSE_OPACITY
        }
    }
}
