/*
 * Editor group node for 2D image items; its Image2dType lives in UberParam and picks the icon key
 * and parameter string, and each constructor stamps NodeType.Image2dXXX and the fixed NodeColor.
 */
using System;
using Fenvarex.Util;
using Fenvarex.BM.Enums;

namespace Fenvarex.BM.IDEParam
{
    [Serializable]
    public class Image2dNode : GroupNodeBase
    {
		public override string IconName
		{
			get { return "image2d_" + Image2dType.ToString().ToLower(); }
		}

		public ColorRGBA NodeColor
		{
			// A new value is built on each read, so every Image2dNode reports the same color.
			get { return new ColorRGBA(0.22f, 0.018f, 0.006f, 1f); }
		}

		public Image2dType Image2dType
        {
			get { return UberParam.Basic_Basic_Image2dType; }
            // Each write of the type is followed by a call to SyncImage2dNodeType.
            set { UberParam.Basic_Basic_Image2dType = value; SyncImage2dNodeType(); }
        }

		public override string DataNodeParameterString
        {
			get { return GetType().Name + "." + Image2dType.ToString(); }
        }

		public Image2dNode()
		{
			UberParam.Basic_Meta_NodeType = NodeType.Image2dXXX;
			UberParam.Basic_Meta_NodeColor = NodeColor;
		}

        public Image2dNode(UberParamStorage res_ide_node)
        {
            UberParam = res_ide_node.Clone();
			UberParam.Basic_Meta_NodeType = NodeType.Image2dXXX;
			UberParam.Basic_Meta_NodeColor = NodeColor;
		}

    }
}
