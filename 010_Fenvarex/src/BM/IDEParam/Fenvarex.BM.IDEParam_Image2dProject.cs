/*
 * Root node of the 2D image background tree; both constructors give it NodeType.Image2dXXX, the
 * same fixed color as Image2dNode and the name "BackgoundRoot", overriding any values in the
 * supplied storage.
 */
using System;
using Fenvarex.BM.Enums;
using Fenvarex.Util;

namespace Fenvarex.BM.IDEParam
{
	[Serializable]
    public class Image2dProject : GroupNodeBase
    {
		public override string IconName
		{
			get { return "image2d_imageproject"; }
		}

		public ColorRGBA NodeColor
		{
			get { return new ColorRGBA(0.22f, 0.018f, 0.006f, 1f); }
		}

        public Image2dProject()
        {
			UberParam.Basic_Meta_NodeType = NodeType.Image2dXXX;
			UberParam.Basic_Meta_NodeColor = NodeColor;			
			Name = "BackgoundRoot";
        }

        public Image2dProject(UberParamStorage res_ide_node)
        {
            UberParam = res_ide_node.Clone();
			UberParam.Basic_Meta_NodeType = NodeType.Image2dXXX;
			UberParam.Basic_Meta_NodeColor = NodeColor;
			Name = "BackgoundRoot";
        }
    }
}
