/*
 * Hosts one SchematicView control in a dockable form and forwards the form's commands,
 * float-toggle shortcut, persistence and close handling to that view. The static CreateInstance
 * overloads choose an Opengl or Directx9 subclass from a platform name. Each subclass passes its
 * platform string to the parameterised constructor, which builds the view, fills the form with it
 * and restores zoom and scroll from a string dictionary. GetPersistString writes the same four
 * keys back through DockingFormManager.MakeParamString, so the saved settings are read again when
 * the form is next built. The form registers itself with ApplicationManager when constructed and
 * unregisters in its FormClosing handler.
 */
using Fenvarex.BM.IdeCore.cmd;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Fenvarex.BM.IdeCore
{
    public class SchematicViewForm : DockingFormBase, NeedFormCloseReleaseInterface, ShortcutReceiveInterface
    {
        /// <summary>
        /// Assigned only in the parameterised constructor. Every command, persistence and release
        /// method below dereferences it, so they rely on that constructor having run.
        /// </summary>
        private SchematicView view_;


        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// コンストラクタ
        /// </summary>
		public SchematicViewForm()
		{
            InitializeComponent();
            // Set here because the parameterised constructor chains to this one first, so both
            // subclasses get the flag.
            IsEnableShortcutToggleFloat = true;
        }


        public override void Shortcut_ToggleFloat()
        {
            // The base handles the docking change first; the view is told afterwards.
            base.Shortcut_ToggleFloat();
            view_.OnShortcut_ToggleFloat();
        }
		
	    //! ショートカットのベースとなるタイプ.
		public System.Type ShortcutBaseType()
		{
		    // Returns the base type rather than GetType(), so the Opengl and Directx9 subclasses
		    // share one shortcut type.
		    return typeof(SchematicViewForm);
		}
		
	    //! 永続化時文字列.
	    protected override string GetPersistString()
	    {
            // The keys must match the ones the parameterised constructor reads. Values use
            // culture-dependent float.ToString and are read back with float.Parse, which also
            // depends on the current culture.
            var dict = new Dictionary<string, string>();
            dict["Zoom"] = view_.Zoom.ToString();
            dict["ScrollX"] = view_.Scroll.x_.ToString();
            dict["ScrollY"] = view_.Scroll.y_.ToString();
            dict["ScrollZ"] = view_.Scroll.z_.ToString();
            return base.GetPersistString() + DockingFormManager.MakeParamString(dict);
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SchematicViewForm(string platform_name, Dictionary<string, string> param_dict) : this()
        {
            // The platform name both goes to the view and appears in the tab title, for example
            // "(Directx9)".
            view_ = new SchematicView(platform_name);
            view_.Dock = DockStyle.Fill;
            Controls.Add(view_);
            Text = Resources.SchematicViewString.Titletab + "(" + platform_name + ")";

            string zoom;
            // A missing Zoom key keeps the view's default. A value that is present but not numeric
            // makes float.Parse throw out of the constructor.
            if (param_dict.TryGetValue("Zoom", out zoom))
            {
                view_.Zoom = float.Parse(zoom);
            }
            string scroll_x;
            string scroll_y;
            string scroll_z;
            // Scroll is restored only when all three keys are present. A partial set leaves the
            // view's scroll untouched rather than mixing saved and default axes.
            if (param_dict.TryGetValue("ScrollX", out scroll_x) && 
                param_dict.TryGetValue("ScrollY", out scroll_y) && 
                param_dict.TryGetValue("ScrollZ", out scroll_z))
            {
                var scroll = new Math.Vector3();
                scroll.x_ = float.Parse(scroll_x);
                scroll.y_ = float.Parse(scroll_y);
                scroll.z_ = float.Parse(scroll_z);
                view_.Scroll = scroll;
            }

            // Paired with the RemoveNeedFormCloseRelease call in the closing handler.
            ApplicationManager.Instance.AddNeedFormCloseRelease(this);
        }


        //! フォーム閉じた時の処理.
        private void SchematicViewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The view is released before the form unregisters itself.
            view_.Release();

            ApplicationManager.Instance.RemoveNeedFormCloseRelease(this);
        }

        #region
        //! リリース.
        public void Release()
        {
            // Releases only the view. Unlike the closing handler, it leaves the form registered
            // with ApplicationManager.
            view_.Release();
        }
        #endregion

        #region コマンド
        public void FrameAll()
        {
            // Each command forwards unchanged to the view; the form adds no checks of its own.
            view_.FrameAll();
        }

        public void FrameSelectll()
        {
            view_.FrameSelectll();
        }

        public void ScaleUp()
        {
            view_.ScaleUp();
        }

        public void ScaleDown()
        {
            view_.ScaleDown();
        }

        public void ScaleReset()
        {
            view_.ScaleReset();
        }

        public void DispositionNode()
        {
            view_.DispositionNode();
        }

        public void CopySelectedNode()
        {
            view_.CopySelectedNode();
        }

        public void RemoveSelectedNode()
        {
            view_.RemoveSelectedNode();
        }

        public void DisconnectFromParent()
        {
            view_.DisconnectFromParent();
        }

        public void Connect()
        {
            view_.Connect();
        }

        public void FlipExpand()
        {
            view_.FlipExpand();
        }

        public void FlipVisible()
        {
            view_.FlipVisible();
        }
        #endregion

        //! インスタンス生成.
        public static SchematicViewForm CreateInstance()
        {
            // This parameterless overload builds a Directx9 form directly, while the named
            // overloads fall back to Opengl.
            return new SchematicViewForm_Directx9(new Dictionary<string, string>());
        }

        //! インスタンス生成.
        public static SchematicViewForm CreateInstance(string platform_name)
        {
            // Uses an empty dictionary, so zoom and scroll keep the view's defaults.
            return CreateInstance(platform_name, new Dictionary<string, string>());
        }

        //! インスタンス生成.
        public static SchematicViewForm CreateInstance(string platform_name, Dictionary<string, string> param_dict)
        {
            // The match is case-sensitive. "opengl", any other name or null skips both cases and
            // reaches the Opengl fallback below.
            switch (platform_name)
            {
                case "Opengl":
                    return new SchematicViewForm_Opengl(param_dict);
                case "Directx9":
                    return new SchematicViewForm_Directx9(param_dict);
            }
            return new SchematicViewForm_Opengl(param_dict);
        }
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SchematicViewForm));
			this.SuspendLayout();
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "SchematicViewForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SchematicViewForm_FormClosing);
			this.ResumeLayout(false);

        }

        #endregion

    }

    public class SchematicViewForm_Opengl : SchematicViewForm
    {
        /// <summary>
        /// Fixes the platform string to "Opengl" for the base constructor.
        /// </summary>
        public SchematicViewForm_Opengl(Dictionary<string, string> param_dict)
            : base("Opengl", param_dict)
        {

        }
    }

    public class SchematicViewForm_Directx9 : SchematicViewForm
    {
        /// <summary>
        /// Fixes the platform string to "Directx9" for the base constructor.
        /// </summary>
        public SchematicViewForm_Directx9(Dictionary<string, string> param_dict)
            : base("Directx9", param_dict)
        {
        }
    }
}
