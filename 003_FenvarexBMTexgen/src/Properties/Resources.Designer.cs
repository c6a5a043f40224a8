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
	}
}
