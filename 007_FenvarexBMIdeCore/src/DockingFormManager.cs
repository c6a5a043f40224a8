/*
 * Rebuilds docked forms from the persist strings that the docking library saves, and supplies the
 * CSV helpers that write and read those strings. A persist string is parsed as one comma-delimited
 * CSV record. Field 0 names the form type, and the remaining fields alternate key and value; they
 * become a dictionary handed to the form. MakeParamString produces that key/value tail with a
 * leading comma, so placed after a type name it matches the layout GetContentFromPersistString
 * reads. The manager is a singleton whose Instance exposes the deserialization delegate.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;

using Fenvarex.BM.IdeCore;

using Microsoft.VisualBasic.FileIO;


namespace Fenvarex.BM.IdeCore
{
    /// <summary>
    /// ドッキングディスプレイリスト管理
    /// </summary>
    public class DockingFormManager
    {
        /// <summary>
        /// インスタンスを取得します
        /// </summary>
        public static DockingFormManager Instance
        {
            get { return instance_; }
        }

        /// <summary>
        /// 非公開コンストラクタ
        /// </summary>
        private DockingFormManager() { }

        /// <summary>
        /// フォーム生成
        /// </summary>
        /// <param name="persist_string"></param>
        /// <returns></returns>
        private static IDockContent GetContentFromPersistString(string persist_string)
        {
            string[] param_array = MakeParamArray(persist_string);
            Dictionary<string, string> param_dict = MakeParamDict(param_array);

            // The greedy pattern needs at least three dots, and group 1 captures the text after
            // the last dot. For example, "Fenvarex.BM.IdeCore.NetViewForm" gives "NetViewForm". A
            // name with fewer than three dots fails the match and falls through to null.
            Match m = Regex.Match(param_array[0], @".*\..*\..*\.(.*)");
            if(m.Success)
            {
                // Unsuffixed names such as SchematicViewForm or SceneViewForm build the same
                // classes as their suffixed forms, so either spelling in a saved layout restores
                // the same view.
                switch(m.Groups[1].ToString())
                {
                case "InspectorViewForm":
                    return new InspectorViewForm(param_dict);
                case "PlayControlViewForm":
                    return new PlayControlViewForm(param_dict);
                case "NetViewForm":
                    return new NetViewForm(param_dict);
                case "DatabaseViewForm":
                    return new DatabaseViewForm(param_dict);
                case "TexgenViewForm":
                    return new TexgenViewForm(param_dict);
                case "SchematicViewForm":
                    return new SchematicViewForm_Directx9(param_dict);
                case "TimelineViewForm":
                    return new TimelineViewForm_Directx9(param_dict);
                case "SceneViewForm":
                    return new SceneViewForm_Plugin(param_dict);
                case "RenderViewForm":
                    return new RenderViewForm_Plugin(param_dict);
                case "SchematicViewForm_Directx9":
                    return new SchematicViewForm_Directx9(param_dict);
                case "TimelineViewForm_Directx9":
                    return new TimelineViewForm_Directx9(param_dict);
                case "SceneViewForm_Plugin":
                    return new SceneViewForm_Plugin(param_dict);
                case "RenderViewForm_Plugin":
                    return new RenderViewForm_Plugin(param_dict);

                // These three forms are shared single instances, so the saved parameters are
                // applied to the existing object and that object is returned instead of a new
                // form.
                case "DebugForm":
                    DebugForm.Instance.SetParam(param_dict);
                    return DebugForm.Instance;
                case "AboutForm":
                    AboutForm.Instance.SetParam(param_dict);
                    return AboutForm.Instance;
                case "CommandHistoryForm":
                    CommandHistoryForm.Instance.SetParam(param_dict);
                    return CommandHistoryForm.Instance;
                }
            }
            // Unrecognised class names and names that fail the pattern both end here with null.
            return null;
        }

        /// <summary>
        /// フォーム生成
        /// </summary>
        /// <returns></returns>
        public DeserializeDockContent DeserializeDockContent
        {
            // Each read creates a new delegate bound to the static parser; it has the signature
            // that DockPanel.LoadFromXml expects for recreating content.
            get { return new DeserializeDockContent(GetContentFromPersistString); }
        }


        /// <summary>
        /// フォーム文字列パース
        /// </summary>
        /// <param name="persist_string"></param>
        /// <returns></returns>
        private static string[] MakeParamArray(string persist_string)
        {
            // TextFieldParser reads from a stream, so the string is encoded to UTF-8 bytes and
            // decoded back with the same encoding. Only the first record is returned, although a
            // quoted field may span line breaks. For an empty string, ReadFields finds no record
            // and returns null.
            using(Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(persist_string)))
            {
                using (TextFieldParser parser = new TextFieldParser(stream, Encoding.GetEncoding("utf-8")))
                {
                    parser.TextFieldType = FieldType.Delimited;
                    // Spaces at either end of a field are kept. ToCsvElement quotes such values so
                    // that they survive the round trip.
                    parser.TrimWhiteSpace = false;
                    parser.SetDelimiters(",");
                    return parser.ReadFields();
                }
            }
        }


        /// <summary>
        /// フォーム文字列パース
        /// </summary>
        /// <param name="param_array"></param>
        /// <returns></returns>
        private static Dictionary<string, string> MakeParamDict(string[] param_array)
        {
            Dictionary<string, string> param_dict = new Dictionary<string, string>();
            // Pairs start after the type name at index 1, so the number of fields after it must be
            // even, or i+1 runs past the array. For ["A.B.C.Form","Dock","Left","W","200"], the
            // result is {Dock:Left, W:200}. A repeated key keeps its last value.
            for(int i = 1; i < param_array.Length; i += 2)
            {
                param_dict[param_array[i]] = param_array[i+1];
            }
            return param_dict;
        }


        /// <summary>
        /// フォーム文字列化
        /// </summary>
        /// <param name="dict"></param>
        /// <returns></returns>
        public static string MakeParamString(Dictionary<string, string> dict)
        {
            // Each pair is written as ",key,value", so an empty dictionary yields "". Pairs appear
            // in the dictionary's enumeration order.
            string result = "";
            foreach(KeyValuePair<string, string> param in dict)
            {
                result += ",";
                result += ToCsvElement(param.Key);
                result += ",";
                result += ToCsvElement(param.Value);
            }
            return result;
        }


        /// <summary>
        /// List<string>のカンマ付き文字列化
        /// </summary>
        /// <param name="sl"></param>
        /// <returns></returns>
        public static string ToCsv(List<string> sl)
        {
            // Joins the elements with commas between them but none in front. An empty list gives
            // "", which FromCsv turns into null rather than an empty array.
            string s = "";
            bool first = true;
            foreach(string x in sl)
            {
                if(first)
                {
                    first = false;
                }
                else
                {
                    s += ",";
                }
                s += ToCsvElement(x);
            }
            return s;
        }


        /// <summary>
        /// カンマ付き文字列を配列化
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string[] FromCsv(string s)
        {
            return MakeParamArray(s);
        }


        /// <summary>
        /// カンマ付き文字列化
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private static string ToCsvElement(string s)
        {
            // Quotes a value only when it contains a quote, comma, CR or LF, or when it starts or
            // ends with a space or tab. Inner quotes are doubled, so a,"b" becomes "a,""b""". An
            // empty string is returned unchanged.
            if (s.IndexOf('"') > -1 ||
                s.IndexOf(',') > -1 ||
                s.IndexOf('\r') > -1 ||
                s.IndexOf('\n') > -1 ||
                s.StartsWith(" ") ||
                s.StartsWith("\t") ||
                s.EndsWith(" ") ||
                s.EndsWith("\t"))
            {
                if (s.IndexOf('"') > -1)
                {
                    s = s.Replace("\"", "\"\"");
                }
                s = "\"" + s + "\"";
            }
            return s;
        }

        /// <summary>
        /// シングルトンインスタンス
        /// </summary>
        private static DockingFormManager instance_ = new DockingFormManager();
    }
}
