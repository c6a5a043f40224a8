/*
 * Draws an image file into the destination as one painter step. Execute keeps a bitmap cache sized
 * from the Width and Height percentages of the destination. It rebuilds the cache when the cache
 * is empty, when the expected size differs, or when the file name or the file's last write time
 * has changed since the last load. Setting Filename calls WatchFileDate, which replaces a
 * FileSystemWatcher on that file. The watcher's events mark the step dirty and ask
 * Manager.Instance to refresh its control. The cache fields and the watcher are excluded from
 * serialization.
 */
using System;
using System.ComponentModel;
using Fenvarex.BM.Texgen.Engine;

namespace Fenvarex.BM.Texgen.Painter
{
    using Engine = Fenvarex.BM.Texgen.Engine;

    /// <summary>
    /// Serialized with the project. Only the file name and the four DoubleType settings are stored;
    /// each field marked NonSerialized is rebuilt at run time.
    /// </summary>
    [Serializable]
    public class Picture : PainterBase
    {
        /////////////////////////////////////////////////
        // メンバ変数

        [System.NonSerialized]
        private Fenvarex.BM.Texgen.Engine.Image cache_bmp_ = null;
        [System.NonSerialized]
        private System.IO.FileSystemWatcher cache_file_watcher_ = null;

        /// <summary>
        /// Starts as an empty path. File.Exists returns false for an empty path, so a new Picture
        /// gets no watcher, and Execute compares against a default DateTime.
        /// </summary>
        private LoadPictureFilenameType Filename_ = new LoadPictureFilenameType("");
        private DoubleType X_ = new DoubleType(0.0, -100.0, 100.0);
        private DoubleType Y_ = new DoubleType(0.0, -100.0, 100.0);
        private DoubleType Width_ = new DoubleType(100.0, 0.0, 100.0);
        private DoubleType Height_ = new DoubleType(100.0, 0.0, 100.0);

        /// <summary>
        /// Path the cache was built from. Execute compares it with the current Filename to detect a
        /// changed path.
        /// </summary>
        [System.NonSerialized]
        private string cache_filename_ = "";
        /// <summary>
        /// Last write time of the file when the cache was built. A missing file is recorded as a
        /// default DateTime.
        /// </summary>
        [System.NonSerialized]
        private System.DateTime cache_file_date_ = new DateTime();

        /////////////////////////////////////////////////
        // プロパティ

        [System.ComponentModel.Browsable(false)]
        public static string Name
        {
            get
            {
                return Resources.String.Picture;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public override string HeaderCaption
        {
            get
            {
                // Concatenating with an empty string turns a null Name into an empty string rather
                // than null.
                return "" + Name;
            }
        }

        [CategoryDisplayName("Basic")]
        [PropertyDisplayName("PictureName")]
        public LoadPictureFilenameType Filename
        {
            get
            {
                return this.Filename_;
            }
            set
            {
                this.Filename_ = value;
                SetDirty();

                // Re-targets the watcher to the new path. This runs even if the same value object
                // is assigned again.
                WatchFileDate();
            }
        }

        [CategoryDisplayName("Position")]
        [PropertyDisplayName("X")]
        [DoubleTypeClamp(-100.0, 100.0)]
        public DoubleType X
        {
            get
            {
                return this.X_;
            }
            set
            {
                this.X_ = value;
                SetDirty();
            }
        }

        [CategoryDisplayName("Position")]
        [PropertyDisplayName("Y")]
        [DoubleTypeClamp(-100.0, 100.0)]
        public DoubleType Y
        {
            get
            {
                return this.Y_;
            }
            set
            {
                this.Y_ = value;
                SetDirty();
            }
        }

        [CategoryDisplayName("Size")]
        [PropertyDisplayName("Width")]
        [DoubleTypeClamp(0.0, 100.0)]
        public DoubleType Width
        {
            get
            {
                return this.Width_;
            }
            set
            {
                this.Width_ = value;
                SetDirty();
            }
        }

        [CategoryDisplayName("Size")]
        [PropertyDisplayName("Height")]
        [DoubleTypeClamp(0.0, 100.0)]
        public DoubleType Height
        {
            get
            {
                return this.Height_;
            }
            set
            {
                this.Height_ = value;
                SetDirty();
            }
        }
 
        /////////////////////////////////////////////////
        // メソッド

        public Picture()
        {
        }

        private void WatchFileDate()
        {
            if (this.cache_file_watcher_ != null)
            {
                // Events are switched off before Dispose, so the old path's handlers stop marking
                // this step dirty.
                this.cache_file_watcher_.EnableRaisingEvents = false;
                this.cache_file_watcher_.Dispose();
            }

            // A watcher is built only for a path that exists when Filename is set. A file created
            // afterwards is not watched until Filename is set again.
            if (System.IO.File.Exists(this.Filename_.Value) == true)
            {
                this.cache_file_watcher_ = new System.IO.FileSystemWatcher();
                // Directory plus exact file name as the filter, with subdirectories off, so only
                // that one file raises events.
                this.cache_file_watcher_.Path = System.IO.Path.GetDirectoryName(this.Filename_.Value);
                this.cache_file_watcher_.Filter = System.IO.Path.GetFileName(this.Filename_.Value);
                this.cache_file_watcher_.NotifyFilter =
                    System.IO.NotifyFilters.FileName
                    | System.IO.NotifyFilters.DirectoryName
                    | System.IO.NotifyFilters.Attributes
                    | System.IO.NotifyFilters.Size
                    | System.IO.NotifyFilters.LastWrite
                    | System.IO.NotifyFilters.LastAccess
                    | System.IO.NotifyFilters.CreationTime
                    | System.IO.NotifyFilters.Security;
                this.cache_file_watcher_.IncludeSubdirectories = false;
                // With a SynchronizingObject set, the handlers are marshalled onto the thread of
                // Manager.Instance.Control instead of running on a thread-pool thread.
                this.cache_file_watcher_.SynchronizingObject = Manager.Instance.Control;
                // All four handlers do the same two things: mark the step dirty, then ask the
                // manager to refresh its control.
                this.cache_file_watcher_.Changed += delegate(object sender, System.IO.FileSystemEventArgs e) {
                    SetDirty();
                    Manager.Instance.RefreshControl();
                };
                this.cache_file_watcher_.Created += delegate(object sender, System.IO.FileSystemEventArgs e) {
                    SetDirty();
                    Manager.Instance.RefreshControl();
                };
                this.cache_file_watcher_.Deleted += delegate(object sender, System.IO.FileSystemEventArgs e) {
                    SetDirty();
                    Manager.Instance.RefreshControl();
                };
                this.cache_file_watcher_.Renamed += delegate(object sender, System.IO.RenamedEventArgs e) {
                    SetDirty();
                    Manager.Instance.RefreshControl();
                };
                this.cache_file_watcher_.EnableRaisingEvents = true;
            }
        }

        public override void Execute(Image dst)
        {
            // A missing file yields a default DateTime. Deleting or recreating the file therefore
            // changes the value compared below and forces a reload attempt.
            System.DateTime file_date = System.IO.File.Exists(this.Filename_.Value) == false ? new DateTime() : System.IO.File.GetLastWriteTime( this.Filename_.Value );

            // Any one of five conditions forces a reload: no cache yet, a cache width or height
            // that no longer matches the converted size, a different path, or a different write
            // time.
            if ( this.cache_bmp_ == null 
                || this.cache_bmp_.Width != (int)ImageWidthPercentToImageWidth(this.Width_.Value, dst)
                || this.cache_bmp_.Height != (int)ImageHeightPercentToImageHeight(this.Height_.Value, dst)
                || this.cache_filename_ != this.Filename_.Value
                || this.cache_file_date_ != file_date )
            {
                // The bookkeeping fields are updated right after the load call. A later Execute
                // with unchanged inputs then skips the reload.
                System.Drawing.Bitmap bmp = ImageLoader.Loader.LoadFromFile(this.Filename_.Value);
                this.cache_filename_ = this.Filename_.Value;
                this.cache_file_date_ = file_date;
                // The cache is sized as a percentage of dst. For example, Width 50 on a
                // 256-pixel-wide destination gives a 128-pixel-wide cache. Changing Width or
                // Height changes the expected cache size and so triggers a reload.
                this.cache_bmp_
                    = new Fenvarex.BM.Texgen.Engine.Image(
                            (int)ImageWidthPercentToImageWidth(this.Width_.Value, dst),
                            (int)ImageHeightPercentToImageHeight(this.Height_.Value, dst)
                            );
                // The loaded Bitmap and the freshly sized cache go to Engine.Utility.Copy, which
                // fills the cache from it.
                Fenvarex.BM.Texgen.Engine.Utility.Copy(this.cache_bmp_, bmp);

                // Marks the step dirty after a reload, so the changed picture is treated as new
                // output.
                SetDirty();
            }

            // Blits only when a cache exists and both size percentages are above zero. A Width or
            // Height of 0 draws nothing.
            if (this.cache_bmp_ != null 
                && this.Width_.Value > 0.0
                && this.Height_.Value > 0.0)
            {
                    dst.Instance.BltNormal(
                        this.cache_bmp_
                        );
            }
        }

        /** [実装必須]プロジェクトのロード時に呼ばれるメソッドです */
        public override void OnLoadProject()
        {
            // Re-applies the same bounds as the field initializers and the clamp attributes to the
            // values restored from the project.
            this.X_.SetClamp(-100.0, 100.0);
            this.Y_.SetClamp(-100.0, 100.0);
            this.Width_.SetClamp(0.0, 100.0);
            this.Height_.SetClamp(0.0, 100.0);
        }
    }
}
