/*
 * Plugin entry for conversions: each public conversion method builds one converter object for the
 * given ConverterArgs, runs it once and disposes it, so no state carries between calls.
 * ConvertToBMB uses ConvertBmslnToBMB, ConvertToM3R uses ConvertDaeToM3R and
 * GetModelTextureListFromM3R uses ModelTextureListGetter, while the plugin's own lifecycle comes
 * from BasePlugin.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvarex.BM.Plugin.Converter;

namespace Fenvarex.BM.Plugin.DefaultPlugin.Converter
{
    public class DefaultConverterPlugin : BasePlugin, IConverterPlugin
    {
        #region public

        public override string ID
        {
            get {
                // Fixed string identifying this plugin to the host; the display name and
                // description below are fixed in the same way.
                return "DefaultConverterPlugin_v1_9_Dx9-32bit";
            }
        }

        public override string DisplayName
        {
            get {
                return "Converter for v1.9 DX9-32bit";
            }
        }

        public override string Description
        {
            get
            {
                return "ConverterPlugin for v1.9 DX9-32bit";
            }
        }

        public override bool HasConfigDialog
        {
            get {
                return false;
            }
        }

        public override void ShowConfigDialog()
        {
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <returns></returns>
        public override bool Initialize()
        {
            base.Initialize();
            return true;
        }

        /// <summary>
        /// 破棄処理
        /// </summary>
        public override void Dispose()
        {
            // Guarded by HasFinished so repeated Dispose calls reach the base only once.
            if (!base.HasFinished) {
                base.Dispose();
            }
        }

        /// <summary>
        /// マルチスレッドで実行するか否か
        /// </summary>
        public bool EnableMultiThread {
            get { return false; }
        }

        /// <summary>
        /// ＢＭＢ出力
        /// </summary>
        /// <param name="args">設定</param>
        /// <returns></returns>
        public bool ConvertToBMB(ConverterArgs args)
        {
            bool rc = false;

            // The using block disposes the converter even when Execute throws; the exception
            // itself still reaches the caller.
            using (ConvertBmslnToBMB conv = new ConvertBmslnToBMB(args))
            {
                rc = conv.Execute();
            }

            return rc;
        }

        /// <summary>
        /// Ｍ３Ｒ出力
        /// </summary>
        /// <param name="args">設定</param>
        /// <returns></returns>
        public bool ConvertToM3R(ConverterArgs args)
        {
            bool rc = false;

            // Same pattern as ConvertToBMB, returning the result of ConvertDaeToM3R.Execute.
            using (ConvertDaeToM3R conv = new ConvertDaeToM3R(args))
            {
                rc = conv.Execute();
            }
            
            return rc;
        }

        /// <summary>
        /// モデル＋テクスチャ情報取得
        /// </summary>
        /// <param name="args">設定</param>
        /// <returns></returns>
        public List<string> GetModelTextureListFromM3R(ConverterArgs args)
        {
            List<string> texName = new List<string>();

            using (ModelTextureListGetter getter = new ModelTextureListGetter(args))
            {
                // Takes the list the getter builds from the tool's output, one entry per output
                // line; it is empty when the tool or input file is missing.
                texName = getter.CreateModelTextureList();
            }

            return texName;
        }

        #endregion public
    }
}
