namespace Fenvarex.BM.Texgen.Properties
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		internal Resources()
		{
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenvarex.BM.Texgen.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		internal static global::System.Drawing.Bitmap checher
		{
			get {
				object obj = ResourceManager.GetObject("checher", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_Checker
		{
			get {
				object obj = ResourceManager.GetObject("icon_Checker", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_Circle
		{
			get {
				object obj = ResourceManager.GetObject("icon_Circle", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_CircleNoize
		{
			get {
				object obj = ResourceManager.GetObject("icon_CircleNoize", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_Cloud
		{
			get {
				object obj = ResourceManager.GetObject("icon_Cloud", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_Ellipse
		{
			get {
				object obj = ResourceManager.GetObject("icon_Ellipse", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_GradationRect
		{
			get {
				object obj = ResourceManager.GetObject("icon_GradationRect", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_Line
		{
			get {
				object obj = ResourceManager.GetObject("icon_Line", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_LineDia
		{
			get {
				object obj = ResourceManager.GetObject("icon_LineDia", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_Nangle
		{
			get {
				object obj = ResourceManager.GetObject("icon_Nangle", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_Picture
		{
			get {
				object obj = ResourceManager.GetObject("icon_Picture", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_Plane
		{
			get {
				object obj = ResourceManager.GetObject("icon_Plane", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_PointNoize
		{
			get {
				object obj = ResourceManager.GetObject("icon_PointNoize", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_RadialLight
		{
			get {
				object obj = ResourceManager.GetObject("icon_RadialLight", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_RotRoundRect
		{
			get {
				object obj = ResourceManager.GetObject("icon_RotRoundRect", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_Sand
		{
			get {
				object obj = ResourceManager.GetObject("icon_Sand", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_SphereLight
		{
			get {
				object obj = ResourceManager.GetObject("icon_SphereLight", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_Combine
		{
			get {
				object obj = ResourceManager.GetObject("icon_Combine", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_RotZoom
		{
			get {
				object obj = ResourceManager.GetObject("icon_RotZoom", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_Displace
		{
			get {
				object obj = ResourceManager.GetObject("icon_Displace", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_DisplaceDiff
		{
			get {
				object obj = ResourceManager.GetObject("icon_DisplaceDiff", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_AmpBlur
		{
			get {
				object obj = ResourceManager.GetObject("icon_AmpBlur", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_MotionBlur
		{
			get {
				object obj = ResourceManager.GetObject("icon_MotionBlur", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_GaussBlur
		{
			get {
				object obj = ResourceManager.GetObject("icon_GaussBlur", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_Channel
		{
			get {
				object obj = ResourceManager.GetObject("icon_Channel", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_ChannelSwitch
		{
			get {
				object obj = ResourceManager.GetObject("icon_ChannelSwitch", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_ColorBalance
		{
			get {
				object obj = ResourceManager.GetObject("icon_ColorBalance", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_Gamma
		{
			get {
				object obj = ResourceManager.GetObject("icon_Gamma", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_HLS
		{
			get {
				object obj = ResourceManager.GetObject("icon_HLS", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_HSV
		{
			get {
				object obj = ResourceManager.GetObject("icon_HSV", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_LogicalOperation
		{
			get {
				object obj = ResourceManager.GetObject("icon_LogicalOperation", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_Mosaic
		{
			get {
				object obj = ResourceManager.GetObject("icon_Mosaic", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_Nop
		{
			get {
				object obj = ResourceManager.GetObject("icon_Nop", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_Posterization
		{
			get {
				object obj = ResourceManager.GetObject("icon_Posterization", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_RadialBlur
		{
			get {
				object obj = ResourceManager.GetObject("icon_RadialBlur", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}

		internal static global::System.Drawing.Bitmap icon_NormalMap
		{
			get {
				object obj = ResourceManager.GetObject("icon_NormalMap", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
	}
}
