/*
 * Hosts the texture generator control inside a panel under a load/save toolbar and connects it to
 * the rest of the IDE. On an image change, the output file is written, resources are reloaded and
 * the scene view is repainted when playback is stopped. Property edits go through the command
 * layer, and each drag in the graph panel is wrapped in an undo group, using serialized snapshots
 * taken at mouse down and mouse up. The view registers for repaints on construction and
 * unregisters in Release, and it forwards the three splitter distances to the inner control.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Fenvarex.BM.Texgen;
using Fenvarex.Control;
using Fenvarex.BM.IdeCore.Resources;
using Fenvarex.BM.IdeCore.Properties;

namespace Fenvarex.BM.IdeCore
{
    public partial class TexgenView : UserControl, NeedRepaintInterface
    {
        private Fenvarex.BM.Texgen.Control texgen_control_;
        /// <summary>
        /// Snapshot of the control's serialized state taken at mouse down and set back to null at
        /// mouse up, so it only holds data during a drag.
        /// </summary>
        private MemoryStream current_data_;

        public TexgenView()
        {
            InitializeComponent();

            texgen_control_ = new Fenvarex.BM.Texgen.Control();
            texgen_control_.Dock = DockStyle.Fill;
            BasePanel.Controls.Add(texgen_control_);

            texgen_control_.ImageChanged += delegate(EventArgs e)
            {
                //リアルタイム表示のためにファイルに出力する
                texgen_control_.WriteOutputFile(true);

                //モデルやシーンのリソースが更新されてしまうので、最新データで更新する
                DatabaseManager.Instance.ReloadResource(true, false, false);
                {
                    //再生中でない時は、表示更新する。
                    if (!PlayManager.Instance.IsPlaying)
                    {
                        //scene:DDS等をチェックして随時更新
                        IdeCore.RepaintDetail repaint_detail = new IdeCore.RepaintDetail();
                        // Only the SceneView flag is set, and this class's own Repaint checks the
                        // TexgenView flag, so the generator control is not refreshed by this
                        // request.
                        repaint_detail.SceneView = true;
                        ApplicationManager.Instance.Repaint(repaint_detail);
                    }
                }
            };
            texgen_control_.PropertyChanging += delegate(EventArgs e)
            {
                cmd.run.Texgen.Edit(texgen_control_);
            };

            {
                //undo/redo用
                texgen_control_.GraphPanelMouseDownBegin += delegate(System.Windows.Forms.MouseEventArgs e)
                {
                    // Taken before BeginCommandGroup so that the comparison at mouse up covers
                    // exactly this drag.
                    current_data_ = texgen_control_.Serialize();

                    UndoManager.Instance.BeginCommandGroup(TextureGenString.GenerateTexture);
                };
                texgen_control_.GraphPanelMouseUpEnd += delegate(System.Windows.Forms.MouseEventArgs e)
                {
                    bool push = true;

                    //ちゃんとバイナリチェックして変更されてない時はUndo登録しない
                    var now_data = texgen_control_.Serialize();
                    // push stays true only when both snapshots have the same length and every byte
                    // matches; any length or byte difference sets it false. Example: two identical
                    // 120-byte streams leave push true.
                    if (now_data.Length == current_data_.Length)
                    {
                        var current_data_buf = current_data_.ToArray();
                        var now_data_buf = now_data.ToArray();
                        int length = (int)now_data.Length;
                        for (int i = 0; i != length; ++i)
                        {
                            if (current_data_buf[i] != now_data_buf[i])
                            {
                                push = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        push = false;
                    }

                    // The group is closed with the negation of push, so the byte comparison
                    // decides how EndCommandGroup treats the drag.
                    UndoManager.Instance.EndCommandGroup(!push);
                    current_data_ = null;
                };
            }

            // Pairs with RemoveNeedRepaint in Release.
            ApplicationManager.Instance.AddNeedRepaint(this);
        }

        public void OnShortcut_ToggleFloat()
        {
            ActiveControl = texgen_control_;
            texgen_control_.ResetFocus();
        }

        public void Release()
        {
            if (texgen_control_ != null)
            {
                ApplicationManager.Instance.RemoveNeedRepaint(this);
            }
        }

        #region refresh interface

        public void Repaint(RepaintDetail repaint_detail)
        {
            // Only requests carrying the TexgenView flag refresh the control; all others are
            // ignored.
            if (repaint_detail.TexgenView)
            {
                texgen_control_.RefreshAll();
            }
        }

        #endregion

        #region graph split distance

        /// <summary>
        /// Splitter positions live in the inner control; TexgenViewForm reads them for its persist
        /// string and writes them back when shown.
        /// </summary>
        public int GraphSplitDistance
        {
            get
            {
                return texgen_control_.GraphSplitDistance;
            }
            set
            {
                texgen_control_.GraphSplitDistance = value;
            }
        }

        #endregion

        #region preview split distance

        public int PreviewSplitDistance
        {
            get
            {
                return texgen_control_.PreviewSplitDistance;
            }
            set
            {
                texgen_control_.PreviewSplitDistance = value;
            }
        }

        #endregion

        #region property split distance

        public int PropertySplitDistance
        {
            get
            {
                return texgen_control_.PropertySplitDistance;
            }
            set
            {
                texgen_control_.PropertySplitDistance = value;
            }
        }

        #endregion

        public void SetActive()
        {
            texgen_control_.SetActive();
        }

        private string DialogFilter
        {
            get
            {
                return TextureGenString.FileList;
            }
        }

        private void SaveFile_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog())
            {
                dialog.Filter = DialogFilter;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // A cancelled dialog leaves the control unchanged.
                    texgen_control_.SaveToFile(dialog.FileName);
                }
            }
        }

        private void LoadFile_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Filter = DialogFilter;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    texgen_control_.LoadFromFile(dialog.FileName);
                }
            }
        }
    }
}
