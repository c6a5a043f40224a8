/*
 * Models the root of the node tree as written to XML: file metadata attributes, playback frame
 * settings and the top-level child nodes. The root is abstract and never reports itself as
 * selected. SetPartialSave switches ChildList so that, while the flag is on, serialization and any
 * other reader see only the selected top-level children; the flag stays set until
 * SetPartialSave(false). Clone rebuilds the whole tree recursively, and DeleteUnvisibleNode prunes
 * hidden subtrees in place.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Fenvarex.BM.Enums;

namespace Fenvarex.BM.IDEParam
{
    /// <summary>
    /// ソリューションのクラスです
    /// </summary>
    [Serializable]
    public class Solution: GroupNodeBase
    {
        /// <summary>
        /// While true, ChildList yields only the selected direct children.
        /// </summary>
        private bool isSaving = false;
        /// <summary>
        /// Defaults that stay in effect until a load sets FileVersion or Revision, or until
        /// SetCurrentVersion runs.
        /// </summary>
        private string fileVersion = "1.3.3";
        private string revision = "0";
        /// <summary>
        /// Buffer that ChildList clears and refills on every read in partial-save mode, so a list
        /// obtained earlier changes on the next read.
        /// </summary>
        private List<NodeBase> dummyChildList = new List<NodeBase>();

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public Solution()
        {
            this.Filename = "";
            this.Date = "";
            this.PlayControlStartFrame = 0;
            this.PlayControlEndFrame = 120;
            this.PlayConctrolFPS = -1;
        }

        /// <summary>
        /// 抽象ノードかどうか (このノードが抽象ノードの場合、ノードのリネーム/複製/削除操作ができなくなります)
        /// </summary>
        public override bool IsAbstract { get { return true; } }

        /// <summary>
        /// true:選択中, false:非選択中
        /// </summary>
        public override bool Selected { get { return false; } set { } }
        /// <summary>
        /// ツリーの白枠の選択状態
        /// </summary>
        [XmlIgnore]
        public override bool InsideSelectBox { get { return false; } set { } }

        /// <summary>
        /// 読み込んでいるパラメータファイルのファイル名を取得します (XmlIgnore)
        /// </summary>
        [XmlIgnore]
        public string Filename { get; set; }

        /// <summary>
        /// ファイルのバージョンを取得します (XmlAttribute)
        /// </summary>
        [XmlAttribute("FileVersion")]
        public string FileVersion
        {
            get
            {
                return fileVersion;
            }
            set
            {
                fileVersion = value;
            }
        }

        /// <summary>
        /// ファイルを出力したツールの名前を取得します (XmlAttribute)
        /// </summary>
        [XmlAttribute("AuthoringTool")]
        public string AuthoringTool
        {
            get
            {
                // Always a constant. The empty setter is there because XmlSerializer only handles
                // properties with a public setter; a value read from a file is discarded.
                return "Fenvarex.Bm3.Ide";
            }
            set { }
        }

        /// <summary>
        /// ファイルを出力したツールのリビジョンを取得します (XmlAttribute)
        /// </summary>
        [XmlAttribute("Revision")]
        public string Revision
        {
            get
            {
                return revision;
            }
            set
            {
                revision = value;
            }
        }

        /// <summary>
        /// 現在バージョンに合わせます
        /// </summary>
        public void SetCurrentVersion()
        {
            // Overwrites whatever version and revision were loaded with the values to be written
            // on save.
            fileVersion = "1.3.3";
            revision = "16690";
        }

        /// <summary>
        /// ファイルを出力した日時を取得します (XmlAttribute)
        /// </summary>
        [XmlAttribute("Date")]
        public string Date { get; set; }

        /// <summary>
        /// アニメーションの開始フレームを取得します (XmlElement)
        /// </summary>
        [XmlElement("PlayControlStartFrame")]
        public int PlayControlStartFrame { get; set; }
        /// <summary>
        /// アニメーションの終了フレームを取得します (XmlElement)
        /// </summary>
        [XmlElement("PlayControlEndFrame")]
        public int PlayControlEndFrame { get; set; }
        /// <summary>
        /// アニメーションのFPSを取得します (XmlElement)
        /// </summary>
        [XmlElement("PlayConctrolFPS")]
        public decimal PlayConctrolFPS { get; set; }

        /// <summary>
        /// IDE ⇔ ゲームエンジン 間で 選択したノードのみ 通信中かどうかを設定します
        /// </summary>
        public void SetPartialSave(bool value)
        {
            this.isSaving = value;
        }
        /// <summary>
        /// ノードが選択されているかどうか
        /// </summary>
        public bool EnablePartialSave
        {
            get
            {
                // Looks only at direct children, so a selected grandchild on its own leaves this
                // false.
                foreach (var child in base.ChildList)
                {
                    if (true == child.Selected) { return true; }
                }
                return false;
            }
        }
        /// <summary>
        /// Deep copy of the whole tree (parameters, positions, states) and of the file settings;
        /// editing the copy leaves this solution untouched.
        /// </summary>
        public Solution Clone()
        {
            // CloneNode builds the copy through Activator, so Solution needs its public
            // parameterless constructor. isSaving is not copied, so the copy starts in full-list
            // mode.
            Solution dest = (Solution)CloneNode(this);
            dest.Filename = Filename;
            dest.fileVersion = fileVersion;
            dest.revision = revision;
            dest.Date = Date;
            dest.PlayControlStartFrame = PlayControlStartFrame;
            dest.PlayControlEndFrame = PlayControlEndFrame;
            dest.PlayConctrolFPS = PlayConctrolFPS;
            return dest;
        }

        private static NodeBase CloneNode(NodeBase src)
        {
            // Each node type must have a public parameterless constructor. Whatever that
            // constructor sets up is then overwritten by the copied values below.
            NodeBase dest = (NodeBase)Activator.CreateInstance(src.GetType());
            // The UberParam setter stores a clone of the source's parameters.
            dest.UberParam = src.UberParam;
            // The addition parameters are deep-copied so that the two trees do not share them.
            dest.ResIdeNodeAdditionParam = Fenvarex.Util.Copy.DeepCopyClone(src.ResIdeNodeAdditionParam);
            // The position is copied through its own clone method, so moving the copy does not
            // move the source.
            dest.LocalPosition = src.LocalPosition.clone();
            dest.IsExpand = src.IsExpand;
            dest.Selected = src.Selected;
            GroupNodeBase group = src as GroupNodeBase;
            if (group != null)
            {
                // Read through ChildList, so while partial save is on for this solution only its
                // selected top-level children are copied.
                foreach (NodeBase child in group.ChildList)
                {
                    ((GroupNodeBase)dest).Add(CloneNode(child));
                }
            }
            return dest;
        }

        /// <summary>
        /// Removes every node whose display switch is off, together with its children.
        /// </summary>
        public void DeleteUnvisibleNode()
        {
            DeleteUnvisibleNode(this);
        }

        private static void DeleteUnvisibleNode(GroupNodeBase group)
        {
            // Loops over a snapshot, because Remove changes ChildList while the loop runs.
            foreach (NodeBase child in new List<NodeBase>(group.ChildList))
            {
                // A hidden node is removed and disposed as a whole, and its children are not
                // visited; for example, a hidden group takes its visible children with it.
                if (!child.UberParam.Basic_Meta_Display)
                {
                    group.Remove(child);
                    child.Dispose();
                }
                else if (child is GroupNodeBase)
                {
                    // Only visible groups are searched further down.
                    DeleteUnvisibleNode((GroupNodeBase)child);
                }
            }
        }

        /// <summary>
        /// 子ノードを保存する際はこのリストを使用します
        /// </summary>
        public override List<NodeBase> ChildList
        {
            get
            {
                // Partial-save mode: returns the shared buffer instead of the real list.
                if (true == isSaving)
                {
                    dummyChildList.Clear();
                    foreach (var child in base.ChildList)
                    {
                        if (child.Selected) { dummyChildList.Add(child); }
                    }
                    return dummyChildList;
                }
                return base.ChildList;
            }
        }
    }
}
