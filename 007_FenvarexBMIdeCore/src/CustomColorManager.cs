/*
 * Holds one process-wide list of user-saved colors and copies it through an XML round trip.
 * CustomColorManager wraps a single ArrayList that callers can add to, remove from by index, or
 * swap out entirely. CustomColor stores each color as 0–255 integer RGB channels, plus H, S and V
 * fields that start at zero.
 */
using Fenvarex.Control;
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Fenvarex.BM.IdeCore
{
	public class CustomColorManager
	{
		[XmlArrayItem(typeof(CustomColor))]
		private ArrayList color_list_ = new ArrayList();
		private static CustomColorManager instance_ = new CustomColorManager();
		public static CustomColorManager Instance{ get { return instance_; } }
        public void ReplaceList(ArrayList list) {
			color_list_ = list;
		}
		/// <summary>
		/// Serializes the list to memory and reads it back, so the result holds new CustomColor
		/// objects that later edits to the shared list do not affect.
		/// </summary>
		public ArrayList Clone() {
			ArrayList clone_list=null;
			using (MemoryStream stream = new MemoryStream())
			{
				Type[] types = { typeof(CustomColor) };
				XmlSerializer ser = new XmlSerializer(typeof(ArrayList), types);
				ser.Serialize(stream, color_list_);
				// The stream has to be rewound to the start before Deserialize can read what was
				// just written.
				stream.Position = 0;
				clone_list = (ArrayList)ser.Deserialize(stream);
			}
			return clone_list;
		}
		public void Add(CustomColor c) {
			color_list_.Add(c);
		}
		/// <summary>
		/// The argument is a list position, not an identifier, and everything after it shifts down
		/// by one.
		/// </summary>
		public void Remove(int id)
		{
            color_list_.RemoveAt(id);
		}
		public int Count
		{
			get { return color_list_.Count; }
		}
		public void SetColorList(ArrayList list)
		{
			color_list_ = list;
		}
		public ArrayList ColorList() {
			return color_list_;
		}
	}
	public class CustomColor
	{
		private int r_;
		private int g_;
		private int b_;
		private int v_;
		private int h_;
		private int s_;
		//for XML Serialize
		public CustomColor() { }
		/// <summary>
		/// Scales each 0–1 channel to 0–255, and the cast truncates, so an R of 0.5m gives 127.5
		/// and is stored as 127.
		/// </summary>
		public CustomColor(DecimalColor c) {
			r_ = (int)(c.R * 255m);
			g_ = (int)(c.G * 255m);
			b_ = (int)(c.B * 255m);
			h_ = 0;
			s_ = 0;
			v_ = 0;
		}
		public int R {
			get { return r_; }
			set { r_ = value; }
		}
		public int G {
			get { return g_; }
			set { g_=value; }
		}
		public int B {
			get { return b_; }
            set { b_ = value; }
		
		}
		public int H
		{
			get { return h_; }
			set { h_ = value; }
		
		}
		public int S
		{
			get { return s_; }
			set { s_ = value; }
		
		}
		public int V
		{
			get { return v_; }
			set { v_ = value; }
		
		}

	}
}
