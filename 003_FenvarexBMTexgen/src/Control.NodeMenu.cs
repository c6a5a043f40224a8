/*
 * Wires every node-creation item of the designer's menus to Menu_Click. Each item's Tag is set to
 * the element Type that CreateNodeFromMenuItem instantiates. Each item's label is prefixed with
 * that type's static Name, and its icon is set from the resources. The constructor calls it once,
 * after InitializeComponent, because every item must already exist; a second call would double
 * both the click handler and the name prefix.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Fenvarex.BM;

namespace Fenvarex.BM.Texgen
{
	public partial class Control
	{
		/// <summary>ノードメニューの生成。</summary>
		void InitializeMenu()
		{
			// Combine sits directly in the Menu_Combiner dropdown, above the separator that
			// divides it from the two displace items.
			Menu_Combiner_Combine.Click += new EventHandler( Menu_Click );
			// The Type stored here is what Menu_Click passes on through CreateNodeFromMenuItem; a
			// Type not derived from ElementBase would produce a Node with a null element.
			Menu_Combiner_Combine.Tag = typeof(Combiner.Combine);
			// The label becomes the type's Name followed by the text ApplyResources gave the item:
			// a Name "X" and a designer text "Y" give "XY".
			Menu_Combiner_Combine.Text = Combiner.Combine.Name + Menu_Combiner_Combine.Text;
			Menu_Combiner_Combine.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_Combine;

			// This item sits under 効果ToolStripMenuItem in the filter menu, and its Tag is the
			// Filter.RotZoom type.
			Menu_Combiner_RotZoom.Click += new EventHandler( Menu_Click );
			Menu_Combiner_RotZoom.Tag = typeof(Filter.RotZoom);
			Menu_Combiner_RotZoom.Text = Filter.RotZoom.Name + Menu_Combiner_RotZoom.Text;
			Menu_Combiner_RotZoom.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_RotZoom;

			// Displace and DisplaceDiff sit below the separator in Menu_Combiner and are tagged
			// with Combiner types.
			Menu_Combiner_Displace.Click += new EventHandler( Menu_Click );
			Menu_Combiner_Displace.Tag = typeof(Combiner.Displace);
			Menu_Combiner_Displace.Text = Combiner.Displace.Name + Menu_Combiner_Displace.Text;
			Menu_Combiner_Displace.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_Displace;

			Menu_Combiner_DisplaceDiff.Click += new EventHandler( Menu_Click );
			Menu_Combiner_DisplaceDiff.Tag = typeof(Combiner.DisplaceDiff);
			Menu_Combiner_DisplaceDiff.Text = Combiner.DisplaceDiff.Name + Menu_Combiner_DisplaceDiff.Text;
			Menu_Combiner_DisplaceDiff.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_DisplaceDiff;

			// AmpBlur, MotionBlur and GaussBlur are the first three items of ブラーToolStripMenuItem;
			// RadialBlur, the fourth, is wired further down.
			Menu_Filter_AmpBlur.Click += new EventHandler( Menu_Click );
			Menu_Filter_AmpBlur.Tag = typeof(Filter.AmpBlur);
			Menu_Filter_AmpBlur.Text = Filter.AmpBlur.Name + Menu_Filter_AmpBlur.Text;
			Menu_Filter_AmpBlur.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_AmpBlur;

			Menu_Filter_MotionBlur.Click += new EventHandler( Menu_Click );
			Menu_Filter_MotionBlur.Tag = typeof(Filter.MotionBlur);
			Menu_Filter_MotionBlur.Text = Filter.MotionBlur.Name + Menu_Filter_MotionBlur.Text;
			Menu_Filter_MotionBlur.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_MotionBlur;

			Menu_Filter_GaussBlur.Click += new EventHandler( Menu_Click );
			Menu_Filter_GaussBlur.Tag = typeof(Filter.GaussBlur);
			Menu_Filter_GaussBlur.Text = Filter.GaussBlur.Name + Menu_Filter_GaussBlur.Text;
			Menu_Filter_GaussBlur.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_GaussBlur;

			// Channel and ChannelSwitch follow ColorBalance at the top of カラーToolStripMenuItem;
			// the order of these wiring blocks does not follow the order of the menu.
			Menu_Filter_Channel.Click += new EventHandler( Menu_Click );
			Menu_Filter_Channel.Tag = typeof(Filter.Channel);
			Menu_Filter_Channel.Text = Filter.Channel.Name + Menu_Filter_Channel.Text;
			Menu_Filter_Channel.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_Channel;

			Menu_Filter_ChannelSwitch.Click += new EventHandler( Menu_Click );
			Menu_Filter_ChannelSwitch.Tag = typeof(Filter.ChannelSwitch);
			Menu_Filter_ChannelSwitch.Text = Filter.ChannelSwitch.Name + Menu_Filter_ChannelSwitch.Text;
			Menu_Filter_ChannelSwitch.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_ChannelSwitch;

			Menu_Filter_ColorBalance.Click += new EventHandler( Menu_Click );
			Menu_Filter_ColorBalance.Tag = typeof(Filter.ColorBalance);
			Menu_Filter_ColorBalance.Text = Filter.ColorBalance.Name + Menu_Filter_ColorBalance.Text;
			Menu_Filter_ColorBalance.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_ColorBalance;

			// Gamma, like LogicalOperation and Posterization further down, sits below the second
			// separator of カラーToolStripMenuItem.
			Menu_Filter_Gamma.Click += new EventHandler( Menu_Click );
			Menu_Filter_Gamma.Tag = typeof(Filter.Gamma);
			Menu_Filter_Gamma.Text = Filter.Gamma.Name + Menu_Filter_Gamma.Text;
			Menu_Filter_Gamma.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_Gamma;

			// HLS and HSV form the middle group of カラーToolStripMenuItem, between its two
			// separators.
			Menu_Filter_HLS.Click += new EventHandler( Menu_Click );
			Menu_Filter_HLS.Tag = typeof(Filter.HLS);
			Menu_Filter_HLS.Text = Filter.HLS.Name + Menu_Filter_HLS.Text;
			Menu_Filter_HLS.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_HLS;

			Menu_Filter_HSV.Click += new EventHandler( Menu_Click );
			Menu_Filter_HSV.Tag = typeof(Filter.HSV);
			Menu_Filter_HSV.Text = Filter.HSV.Name + Menu_Filter_HSV.Text;
			Menu_Filter_HSV.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_HSV;

			Menu_Filter_LogicalOperation.Click += new EventHandler( Menu_Click );
			Menu_Filter_LogicalOperation.Tag = typeof(Filter.LogicalOperation);
			Menu_Filter_LogicalOperation.Text = Filter.LogicalOperation.Name + Menu_Filter_LogicalOperation.Text;
			Menu_Filter_LogicalOperation.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_LogicalOperation;

			// Mosaic sits under 効果ToolStripMenuItem, next to RotZoom and NormalMap.
			Menu_Filter_Mosaic.Click += new EventHandler( Menu_Click );
			Menu_Filter_Mosaic.Tag = typeof(Filter.Mosaic);
			Menu_Filter_Mosaic.Text = Filter.Mosaic.Name + Menu_Filter_Mosaic.Text;
			Menu_Filter_Mosaic.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_Mosaic;

			// Nop is the only filter placed directly in Menu_Filter, after a separator, rather
			// than in a submenu.
			Menu_Filter_Nop.Click += new EventHandler( Menu_Click );
			Menu_Filter_Nop.Tag = typeof(Filter.Nop);
			Menu_Filter_Nop.Text = Filter.Nop.Name + Menu_Filter_Nop.Text;
			Menu_Filter_Nop.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_Nop;

			Menu_Filter_Posterization.Click += new EventHandler( Menu_Click );
			Menu_Filter_Posterization.Tag = typeof(Filter.Posterization);
			Menu_Filter_Posterization.Text = Filter.Posterization.Name + Menu_Filter_Posterization.Text;
			Menu_Filter_Posterization.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_Posterization;

			// RadialBlur completes ブラーToolStripMenuItem as its last item.
			Menu_Filter_RadialBlur.Click += new EventHandler( Menu_Click );
			Menu_Filter_RadialBlur.Tag = typeof(Filter.RadialBlur);
			Menu_Filter_RadialBlur.Text = Filter.RadialBlur.Name + Menu_Filter_RadialBlur.Text;
			Menu_Filter_RadialBlur.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_RadialBlur;

			// NormalMap is the last item under 効果ToolStripMenuItem.
			Menu_Filter_NormalMap.Click += new EventHandler( Menu_Click );
			Menu_Filter_NormalMap.Tag = typeof(Filter.NormalMap);
			Menu_Filter_NormalMap.Text = Filter.NormalMap.Name + Menu_Filter_NormalMap.Text;
			Menu_Filter_NormalMap.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_NormalMap;

			// Picture, Checker and Plane make up 画像PToolStripMenuItem in Menu_Painter.
			Menu_Painter_Picture.Click += new EventHandler( Menu_Click );
			Menu_Painter_Picture.Tag = typeof(Painter.Picture);
			Menu_Painter_Picture.Text = Painter.Picture.Name + Menu_Painter_Picture.Text;
			Menu_Painter_Picture.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_Picture;

			Menu_Painter_Checker.Click += new EventHandler( Menu_Click );
			Menu_Painter_Checker.Tag = typeof(Painter.Checker);
			Menu_Painter_Checker.Text = Painter.Checker.Name + Menu_Painter_Checker.Text;
			Menu_Painter_Checker.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_Checker;

			Menu_Painter_Plane.Click += new EventHandler( Menu_Click );
			Menu_Painter_Plane.Tag = typeof(Painter.Plane);
			Menu_Painter_Plane.Text = Painter.Plane.Name + Menu_Painter_Plane.Text;
			Menu_Painter_Plane.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_Plane;

			// SphereLight and RadialLight are the two items of 光LToolStripMenuItem.
			Menu_Painter_SphereLight.Click += new EventHandler( Menu_Click );
			Menu_Painter_SphereLight.Tag = typeof(Painter.SphereLight);
			Menu_Painter_SphereLight.Text = Painter.SphereLight.Name + Menu_Painter_SphereLight.Text;
			Menu_Painter_SphereLight.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_SphereLight;

			Menu_Painter_RadialLight.Click += new EventHandler( Menu_Click );
			Menu_Painter_RadialLight.Tag = typeof(Painter.RadialLight);
			Menu_Painter_RadialLight.Text = Painter.RadialLight.Name + Menu_Painter_RadialLight.Text;
			Menu_Painter_RadialLight.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_RadialLight;

			// Sand is the last item of ノイズNToolStripMenuItem, after the separator and Cloud.
			Menu_Painter_Sand.Click += new EventHandler( Menu_Click );
			Menu_Painter_Sand.Tag = typeof(Painter.Sand);
			Menu_Painter_Sand.Text = Painter.Sand.Name + Menu_Painter_Sand.Text;
			Menu_Painter_Sand.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_Sand;

			// PointNoize and CircleNoize sit above the separator in ノイズNToolStripMenuItem.
			Menu_Painter_PointNoize.Click += new EventHandler( Menu_Click );
			Menu_Painter_PointNoize.Tag = typeof(Painter.PointNoize);
			Menu_Painter_PointNoize.Text = Painter.PointNoize.Name + Menu_Painter_PointNoize.Text;
			Menu_Painter_PointNoize.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_PointNoize;

			Menu_Painter_CircleNoize.Click += new EventHandler( Menu_Click );
			Menu_Painter_CircleNoize.Tag = typeof(Painter.CircleNoize);
			Menu_Painter_CircleNoize.Text = Painter.CircleNoize.Name + Menu_Painter_CircleNoize.Text;
			Menu_Painter_CircleNoize.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_CircleNoize;

			Menu_Painter_Cloud.Click += new EventHandler( Menu_Click );
			Menu_Painter_Cloud.Tag = typeof(Painter.Cloud);
			Menu_Painter_Cloud.Text = Painter.Cloud.Name + Menu_Painter_Cloud.Text;
			Menu_Painter_Cloud.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_Cloud;

			// Circle and Ellipse are above the separator in 図形ToolStripMenuItem; GradationRect,
			// RotRoundRect and NAngle are below it.
			Menu_Painter_Circle.Click += new EventHandler( Menu_Click );
			Menu_Painter_Circle.Tag = typeof(Painter.Circle);
			Menu_Painter_Circle.Text = Painter.Circle.Name + Menu_Painter_Circle.Text;
			Menu_Painter_Circle.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_Circle;

			Menu_Painter_Ellipse.Click += new EventHandler( Menu_Click );
			Menu_Painter_Ellipse.Tag = typeof(Painter.Ellipse);
			Menu_Painter_Ellipse.Text = Painter.Ellipse.Name + Menu_Painter_Ellipse.Text;
			Menu_Painter_Ellipse.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_Ellipse;

			Menu_Painter_GradationRect.Click += new EventHandler( Menu_Click );
			Menu_Painter_GradationRect.Tag = typeof(Painter.GradationRect);
			Menu_Painter_GradationRect.Text = Painter.GradationRect.Name + Menu_Painter_GradationRect.Text;
			Menu_Painter_GradationRect.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_GradationRect;

			Menu_Painter_RotRoundRect.Click += new EventHandler( Menu_Click );
			Menu_Painter_RotRoundRect.Tag = typeof(Painter.RotRoundRect);
			Menu_Painter_RotRoundRect.Text = Painter.RotRoundRect.Name + Menu_Painter_RotRoundRect.Text;
			Menu_Painter_RotRoundRect.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_RotRoundRect;

			Menu_Painter_NAngle.Click += new EventHandler( Menu_Click );
			Menu_Painter_NAngle.Tag = typeof(Painter.NAngle);
			Menu_Painter_NAngle.Text = Painter.NAngle.Name + Menu_Painter_NAngle.Text;
			// The icon resource for NAngle is spelled icon_Nangle, not icon_NAngle.
			Menu_Painter_NAngle.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_Nangle;

			// Line and LineDia are the two items of 線ToolStripMenuItem, the last submenu of
			// Menu_Painter.
			Menu_Painter_Line.Click += new EventHandler( Menu_Click );
			Menu_Painter_Line.Tag = typeof(Painter.Line);
			Menu_Painter_Line.Text = Painter.Line.Name + Menu_Painter_Line.Text;
			Menu_Painter_Line.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_Line;

			Menu_Painter_LineDia.Click += new EventHandler( Menu_Click );
			Menu_Painter_LineDia.Tag = typeof(Painter.LineDia);
			Menu_Painter_LineDia.Text = Painter.LineDia.Name + Menu_Painter_LineDia.Text;
			Menu_Painter_LineDia.Image = Fenvarex.BM.Texgen.Properties.Resources.icon_LineDia;
		}
	}
}
