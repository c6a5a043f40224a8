/*
 * Lists a folder's files and previews the selected one through native AssetBrowserDLL calls. A
 * selection releases the previous handle, initializes the native side once against the preview
 * panel's window, creates a texture or model handle by extension, and invalidates the panel. The
 * panel's Paint then draws the handle once it is loaded. Changing the folder also releases the
 * handle, and ReleaseControls shuts the native side down.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Fenvarex.BM.IdeCore.control
{
    /// <summary>
    /// Database view's asset browser: lists the files of AssetPath and draws the chosen one with the
    /// native asset browser into the preview panel (textures by image extension, the rest as models).
    /// </summary>
    public class AssetBrowserControl : UserControl
    {
        /// <summary>
        /// Lowercase entries matched against the lowercased file extension. Any other extension
        /// goes to the model loader.
        /// </summary>
        private static readonly string[] TextureExtensions = { ".dds", ".tga", ".png", ".bmp", ".jpg", ".jpeg" };

        private readonly ListView list_ = new ListView();
        private readonly Panel preview_ = new Panel();
        private readonly Label info_ = new Label();
        private string asset_path_;
        /// <summary>
        /// Zero means there is no handle. The handle and is_texture_handle_ together decide which
        /// release call ReleaseHandle makes.
        /// </summary>
        private uint handle_ = 0;
        private bool is_texture_handle_ = false;
        /// <summary>
        /// Static, so it is shared by all instances. Native initialization happens once until
        /// ReleaseControls resets this flag.
        /// </summary>
        private static bool is_native_initialized_ = false;

        public AssetBrowserControl()
        {
            list_.Dock = DockStyle.Fill;
            list_.View = View.List;
            list_.MultiSelect = false;
            list_.HideSelection = false;
            list_.SelectedIndexChanged += (s, e) => ShowPreview();
            info_.Dock = DockStyle.Bottom;
            info_.Height = 20;
            preview_.Dock = DockStyle.Right;
            preview_.Width = 160;
            preview_.Paint += (s, e) => DrawPreview();
            Controls.Add(list_);
            Controls.Add(preview_);
            Controls.Add(info_);
        }

        /// <summary>
        /// Folder whose files are listed; null or a missing folder lists nothing.
        /// </summary>
        public string AssetPath
        {
            get { return asset_path_; }
            set
            {
                asset_path_ = value;
                // Released first, so the previous file's handle does not outlive the folder
                // change.
                ReleaseHandle();
                list_.Items.Clear();
                info_.Text = string.Empty;
                if (!string.IsNullOrEmpty(value) && Directory.Exists(value))
                {
                    // The full path is kept in Tag for loading, while only the file name is shown.
                    // Sorting full paths within one folder orders the items by name.
                    foreach (string file in Directory.GetFiles(value).OrderBy(f => f))
                    {
                        list_.Items.Add(new ListViewItem(Path.GetFileName(file)) { Tag = file });
                    }
                }
                preview_.Invalidate();
            }
        }

        /// <summary>
        /// Releases the preview's native resources; called when the database view closes.
        /// </summary>
        public void ReleaseControls()
        {
            ReleaseHandle();
            if (is_native_initialized_)
            {
                AssetBrowserDLL.AB_Unitialize();
                is_native_initialized_ = false;
            }
        }

        private void ShowPreview()
        {
            ReleaseHandle();
            // With nothing selected, the old handle is already released, so the panel draws
            // nothing.
            if (list_.SelectedItems.Count == 0)
            {
                return;
            }
            string file = list_.SelectedItems[0].Tag as string;
            if (!is_native_initialized_)
            {
                // Initialization is lazy, on the first selection, and uses this instance's preview
                // panel handle.
                AssetBrowserDLL.AB_Initialize(preview_.Handle.ToInt32(), 0);
                is_native_initialized_ = true;
            }
            string ext = Path.GetExtension(file).ToLowerInvariant();
            is_texture_handle_ = TextureExtensions.Contains(ext);
            handle_ = is_texture_handle_
                ? AssetBrowserDLL.AB_CreateTextureResourceHandle(file)
                : AssetBrowserDLL.AB_CreateModelResourceHandle(file, ext == ".dae");
            // Models also show vertex and polygon counts read from the new handle, such as
            // "box.fbx  V:8 P:12".
            info_.Text = is_texture_handle_ ? Path.GetFileName(file)
                : string.Format("{0}  V:{1} P:{2}", Path.GetFileName(file), AssetBrowserDLL.AB_GetModelVertexCount(handle_), AssetBrowserDLL.AB_GetModelPolygonCount(handle_));
            preview_.Invalidate();
        }

        private void DrawPreview()
        {
            // Nothing is drawn until AB_IsLoaded reports true. A file that is still loading leaves
            // the panel plain for that paint.
            if (handle_ != 0 && AssetBrowserDLL.AB_IsLoaded(handle_))
            {
                AssetBrowserDLL.AB_DrawHandle(handle_, preview_.Handle.ToInt32());
            }
        }

        private void ReleaseHandle()
        {
            if (handle_ != 0)
            {
                // The release call must match the call that created the handle, which is why the
                // texture flag is kept alongside it.
                if (is_texture_handle_) AssetBrowserDLL.AB_ReleaseTextureResourceHandle(handle_);
                else AssetBrowserDLL.AB_ReleaseModelResourceHandle(handle_);
                // Zeroing the handle makes repeated calls do nothing and keeps DrawPreview from
                // using a released handle.
                handle_ = 0;
            }
        }
    }
}
