/*
 * Writes the values of a group of parameter controls to an XML stream and loads them back into a
 * control collection, and offers save and open dialogs whose filter and suggested name depend on
 * the file type. A control takes part only if it implements IRollupElement, has a non-empty
 * ResName and is not flagged IsIgnoreAtSerialize. Each such control becomes one child element
 * named by ResName that holds ResValue. The static version and tool-name properties and
 * InitialDirectory are read at call time and put into the header or the dialog as they are.
 * Loading checks the group name first, then resets controls to their defaults, then applies only
 * the elements present in the file. Both XML methods catch errors and return false.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System;
using System.Text;

namespace Fenvarex.Control
{
    using Control = System.Windows.Forms.Control;

    public static class SeriarizeUtility
    {
        /// <summary>ファイル名の拡張子</summary>
        public enum FileExt
        {
            /// <summary>
            /// Both dialog helpers test only for BMGRP; any other value, BMEMT included, gets the
            /// emitter filter and naming.
            /// </summary>
            BMGRP = 0,
            BMEMT = 1,
        };

        public const string FILE_EXT_BMGRP = ".bmgrp";
        public const string FILE_EXT_BMEMT = ".bmemt";

        /// <summary>デフォルトのエンコーディング</summary>
        private static readonly Encoding DEFAULT_ENCODING = Encoding.UTF8;

        #region Fileパスを求めるダイアログ用定義
        /// <summary>ファイル作成用ダイアログのファイル絞り込み文字列</summary>
        private const string FILE_GROUP_FILTER = "BM GROUP(*.bmgrp)|*.bmgrp|ALL(*.*)|*.*";
        /// <summary>
        /// The filter string is made of description|pattern pairs, and with the default FilterIndex
        /// of 1 the dialog starts on the first pair.
        /// </summary>
        private const string FILE_NODE_FILTER = "EMITTER(*.bmemt)|*.bmemt|ALL(*.*)|*.*";
        #endregion

        #region Xmlタグ定義
        private const string TAG_GROUP_HEADER = "Group_Parameter";
        private const string TAG_ATTR_FILE_VER = "FileVersion";
        private const string TAG_ATTR_AUTHORING = "AuthoringTool";
        private const string TAG_ATTR_AUTHORING_VER = "Version";
        private const string TAG_GROUP = "Group";
        private const string TAG_GROUP_NAME = "Name";
        private const string TAG_EMITTER_TYPE = "EmitterType";
        /// <summary>
        /// The layout of the output comes from explicit WriteWhitespace calls: a newline after the
        /// declaration, after each opening tag and after each parameter, and a tab before each
        /// parameter element.
        /// </summary>
        private const string TAG_CR = "\n";
        private const string TAG_TAB = "\t";

        #endregion

        /// <summary>ソフトウェアバージョンの取得</summary>
        public static string BISHAMON_VERSION { get; set; }
        /// <summary>ファイルバージョンの取得（"blast 1.0.0"固定）</summary>
        public static string FILE_VERSION { get; set; }
        /// <summary>ツール名取得（"Bishamon Emitter."固定）</summary>
        public static string AUTHORING_TOOL { get; set; }
        /// <summary>初期ディレクトリ保存用バッファ</summary>
        public static string InitialDirectory { get; set; }
        /// <summary>Blastファイル名称保存用バッファ</summary>
        public static string BmslnName { get; set; }
        /// <summary>選択されているノード名</summary>
        public static string SelectedNodeName { get; set; }
        /// <summary>選択されているノード数:コピーモード１、その他０</summary>
        public static int SelectedNodeCount { get; set; }

        //---------- 関数 ----------
        /// <summary>
        /// コントロールをデフォルト値に戻す
        /// </summary>
        /// <param name="outControls"></param>
        public static void ResetControlsToDefault(Control.ControlCollection outControls)
        {
            // Walks only the direct members of the collection; items that are not IRollupElement,
            // or that are flagged to be ignored, keep their current values.
            foreach (object item in outControls)
            {
                IRollupElement roll = item as IRollupElement;
                if (roll != null && !roll.IsIgnoreAtSerialize)
                {
                    roll.SetDefault();
                }
            }
        }
        /// <summary>
        /// 指定したタイプのファイルを作成するためのダイアログを開く
        /// </summary>
        /// <param name="fext">ファイルの拡張子</param>
        /// <param name="bmName">Blast名</param>
        /// <param name="nodeName">ノード名</param>
        /// <param name="groupName">グループ名</param>
        /// <returns>ファイル作成対象パス</returns>
        public static string GetFilePathBySaveFileDialog(FileExt fext, string bmName, string nodeName, string groupName)
        {
            // The using block disposes the dialog on both return paths.
            using (SaveFileDialog sfdlg = new SaveFileDialog())
            {
                sfdlg.InitialDirectory = InitialDirectory;
                if (fext == FileExt.BMGRP)
                {
                    sfdlg.Filter = FILE_GROUP_FILTER;
                    // For example, bmName "A", nodeName "N" and groupName "G" suggest "A_N_G" for
                    // a group file and "A_N" for an emitter file.
                    sfdlg.FileName = string.Format("{0}_{1}_{2}", bmName, nodeName, groupName);
                }
                else
                {
                    sfdlg.Filter = FILE_NODE_FILTER;
                    sfdlg.FileName = string.Format("{0}_{1}", bmName, nodeName);
                }

                // Any result other than OK, such as Cancel, falls through and returns
                // string.Empty, which callers must treat as "no file".
                if (sfdlg.ShowDialog() == DialogResult.OK)
                {
                    return sfdlg.FileName;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 指定したタイプのファイルを開くためのダイアログを開く
        /// </summary>
        /// <param name="fext">ファイルの拡張子</param>
        /// <returns>ファイル作成対象パス</returns>
        public static string GetFilePathByOpenDialog(FileExt fext)
        {
            using (OpenFileDialog ofdlg = new OpenFileDialog())
            {
                ofdlg.InitialDirectory = InitialDirectory;
                if (fext == FileExt.BMGRP)
                {
                    ofdlg.Filter = FILE_GROUP_FILTER;
                }
                else
                {
                    ofdlg.Filter = FILE_NODE_FILTER;
                }

                if (ofdlg.ShowDialog() == DialogResult.OK)
                {
                    return ofdlg.FileName;
                }
            }
            return string.Empty;
        }



        /// <summary>
        /// XMLのセリアライズ
        /// </summary>
        /// <param name="outStream">出力ストリーム</param>
        /// <param name="controls">セリアライズ対象コントロール</param>
        /// <param name="groupName">セリアライズ対象グループ名</param>
        public static bool SerializeXmlForGroup(Stream outStream, Control.ControlCollection controls,
            string groupName, bool IsAllParam)
        {
            try
            {
                // Disposing the writer at the end of the block also closes outStream, so the
                // caller cannot go on writing to it.
                using (XmlTextWriter writer = new XmlTextWriter(outStream,DEFAULT_ENCODING))
                {
                    writer.IndentChar = '\t';
                    writer.WriteStartDocument();
                    writer.WriteWhitespace(TAG_CR);
                    // Root element; its three attributes come from FILE_VERSION, AUTHORING_TOOL
                    // and BISHAMON_VERSION.
                    writer.WriteStartElement(TAG_GROUP_HEADER);
                    writer.WriteStartAttribute(TAG_ATTR_FILE_VER);
                    writer.WriteString(FILE_VERSION);
                    writer.WriteEndAttribute();
                    writer.WriteStartAttribute(TAG_ATTR_AUTHORING);
                    writer.WriteString(AUTHORING_TOOL);
                    writer.WriteEndAttribute();
                    writer.WriteStartAttribute(TAG_ATTR_AUTHORING_VER);
                    writer.WriteString(BISHAMON_VERSION);
                    writer.WriteEndAttribute();
                    writer.WriteWhitespace(TAG_CR);
                    // Group element; Name holds groupName and EmitterType is always written empty.
                    // DeserializeXmlForGroup reads these two attributes by position, so their
                    // order matters.
                    writer.WriteStartElement(TAG_GROUP);
                    writer.WriteStartAttribute(TAG_GROUP_NAME);
                    writer.WriteString(groupName);
                    writer.WriteEndAttribute();
                    writer.WriteStartAttribute(TAG_EMITTER_TYPE);
                    writer.WriteString("");             
                    writer.WriteEndAttribute();
                    writer.WriteWhitespace(TAG_CR);
                    
                    // When IsAllParam is false, only controls whose IsDefaultValue is false are
                    // written, so a control left at its default produces no element. On load,
                    // ResetControlsToDefault supplies those omitted values.
                    foreach (object item in controls)
                    {
                        IRollupElement roll = item as IRollupElement;
                        if (roll != null && !string.IsNullOrEmpty(roll.ResName)
                            && roll.IsIgnoreAtSerialize == false && 
                            (IsAllParam || !roll.IsDefaultValue))
                        {
                            writer.WriteWhitespace(TAG_TAB);
                            // ResName is used directly as the element name; any exception while
                            // writing is caught below and turned into false.
                            writer.WriteStartElement(roll.ResName);
                            writer.WriteString(roll.ResValue);
                            writer.WriteEndElement();
                            writer.WriteWhitespace(TAG_CR);
                        }
                    }
                    // グループ
                    writer.WriteEndElement();
                    writer.WriteWhitespace(TAG_CR);
                    // Closes the root element.
                    writer.WriteEndElement(); 
                    writer.WriteWhitespace(TAG_CR);
                    writer.WriteEndDocument();
                    writer.WriteWhitespace(TAG_CR);
                }
                return true;
            }
            catch (Exception e)
            {
                // The message goes to standard error, and the stream may already hold part of the
                // document.
                System.Console.Error.WriteLine("ERROR:"+e.Message);
                return false;
            }
        }

        /// <summary>
        /// XMLのデシリアライズ
        /// </summary>
        /// <param name="outControls">デシリアライズ対象コントロール</param>
        /// <param name="inStream">入力ストリーム</param>
        /// <param name="groupName">デシリアライズ対象グループ名</param>
        public static bool DeserializeXmlForGroup(Control.ControlCollection outControls, Stream inStream, string groupName)
        {
            try
            {
                // Created without settings, the reader does not close inStream when it is
                // disposed.
                using (XmlReader reader = XmlReader.Create(inStream))
                {
                    while (true)
                    {
                        bool isEOF = false;
                        // A Read that throws ends the load and the method returns false.
                        try // アトリビュートを無視すると発生する
                        {
                            isEOF = !reader.Read();
                        }
                        catch
                        {
                            return false;
                        }
                        if (isEOF)
                            break; // Read()==falseでループ終了
                        // Only element start nodes go further; text, whitespace, end tags and the
                        // declaration are skipped here.
                        switch (reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                break;
                            case XmlNodeType.Attribute:
                                continue; // アトリビュートは無視
                            default:
                                continue; // その他も無視
                        }
                        // The root is passed over, and the Group element checks the name and
                        // resets the controls; any other element is treated as a parameter.
                        switch (reader.Name)
                        {
                            case TAG_GROUP_HEADER:
                                continue;
                            case TAG_GROUP:
                                // グループ名をチェック
                                reader.MoveToAttribute(0);
                                // Attribute 0 is taken as the group name and attribute 1 as the
                                // emitter type, which relies on the order SerializeXmlForGroup
                                // writes them. With fewer attributes, MoveToAttribute throws and
                                // the outer catch returns false.
                                string gname = reader.Value;
                                reader.MoveToAttribute(1);
                                string emode = reader.Value;
                                // On a mismatch, such as a file for group "Color" loaded as
                                // "Scale", the method returns false before any control has been
                                // reset or changed.
                                if (groupName != gname)
                                {
                                    return false;
                                }
                                // コントロールをデフォルトに戻す
                                ResetControlsToDefault(outControls);
                                continue;
                        }

                        // コントロールを総あたり
                        foreach (object item in outControls)
                        {
                            IRollupElement roll = item as IRollupElement;
                            if (roll != null && roll.ResName == reader.Name && !roll.IsIgnoreAtSerialize)
                            {
                                // Moves from the element to its text node; an empty element gives
                                // an empty value.
                                if (reader.IsEmptyElement)
                                {
                                    roll.ResValue = string.Empty;
                                    break;
                                }
                                reader.Read();
                                // For <Size>5</Size>, the reader is now on the text node, and
                                // ResValue becomes "5".
                                roll.ResValue = reader.Value;
                                break;
                            }
                        }
                    } // while
                }
                // End of input returns true even if no Group element was seen, in which case the
                // controls were neither reset nor filled.
                return true;
            }
            catch (System.Exception)
            {
                // Any error in parsing returns false; by then some controls may already hold
                // values from the file.
                return false;
            }
        }
    }
}
