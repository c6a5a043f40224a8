/*
 * Base for renderers that keeps two process-wide caches of Image2D objects. One cache holds text
 * rasterized with GDI+ and the other holds bitmaps loaded from the assembly resources. Each cache
 * is keyed by the requesting renderer plus its lookup inputs, so a repeated request returns the
 * same image object instead of building a new one. Both caches live in static singletons, so
 * disposing any renderer disposes and empties every cached image, including those created for
 * other renderers. DisplayList is a list that disposes each draw object it holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

using Fenvarex.BM.Plugin.RenderDevice;
using Fenvarex.BM.IdeCore.Properties;
using Fenvarex.Math;

namespace Fenvarex.BM.IdeCore
{
  public class RendererBase : IDisposable
  {
    public RendererBase( Panel panel )
    {
    }

    public virtual void Dispose()
    {
      // Both holders are shared singletons, so this clears the entries of every renderer, not only
      // this one.
      StringHolder.Instance.Dispose();
      PictureHolder.Instance.Dispose();
    }

    protected class StringHolder
    {
      public static StringHolder Instance
      {
        get { return instance_; }
      }

      /// <summary>
      /// Lookups use default struct equality over all four values, with the renderer compared as an
      /// object. Width, height, the bordering flag and the brushes are not part of the key. A later
      /// call with the same string, scale and font height therefore gets the first image, whatever
      /// its size or colors.
      /// </summary>
      private struct Key
      {
        public RendererBase renderer_ { get; set; }
        public string str_ { get; set; }
        public float scale_ { get; set; }
        public int font_height_ { get; set; }
      }

      private static StringHolder instance_ = new StringHolder();
      private Dictionary<Key, Image2D> dict_ = new Dictionary<Key, Image2D>();

      private StringHolder()
      {
      }

      public Image2D ImageSchematicViewNode( RendererBase renderer, string str, float scale, int width, int height )
      {
        return ImageSchematicViewNode( renderer, str, scale, width, height, Brushes.White, Brushes.Black );
      }

      public Image2D ImageSchematicViewNode( RendererBase renderer, string str, float scale, int width, int height, Brush f, Brush b )
      {
        // The font height is derived from the box height; for example, scale 2 and height 20 give
        // (20-4)*2 = 32, drawn with a border.
        return Image( renderer, str, scale, width, height, CalcFontHeight( scale, height ), true, f, b );
      }

      public Image2D Image( RendererBase renderer, string str, float scale, int width, int height, int font_height, bool is_bordering, Brush f, Brush b )
      {
        Key key = new Key() { renderer_ = renderer, str_ = str, scale_ = scale, font_height_ = font_height };
        Image2D image = null;
        if ( !dict_.TryGetValue( key, out image ) )
        {
          // The bitmap is (width-1)*scale by (height-1)*scale, truncated; for example, width 16,
          // height 20 and scale 2 give 30 by 38 pixels.
          using ( Bitmap bitmap = new Bitmap( (int)( ( width - 1 )*scale ), (int)( ( height - 1 )*scale ) ) )
          using ( Graphics graphics = Graphics.FromImage( bitmap ) )
          using ( Font font = new Font( "Tahoma", key.font_height_ ) )
          {
            graphics.Clear( Color.Transparent );
            graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            int x = 0;
            int y = (int)scale;
            // Brush b is drawn first at (0, scale); with bordering on, brush f is drawn again one
            // pixel up and left, so b shows as an offset edge.
            graphics.DrawString( str, font, b, x, y );
            if ( is_bordering )
            {
              graphics.DrawString( str, font, f, x - 1, y - 1 );
            }

            image = new Image2D( bitmap, false, 0.0f );
            // Storing the image before returning lets later calls with the same key skip
            // rasterizing.
            dict_[ key ] = image;

            return image;
          }
        }

        return image;
      }

      public void Dispose()
      {
        foreach ( Image2D image in dict_.Values )
        {
          image.Dispose();
        }
        dict_.Clear();
      }

      public int CalcFontHeight( float scale, int max_height )
      {
        // The result is never below 4; for example, max_height 6 and scale 0.5 give (6-4)*0.5 = 1,
        // which is raised to 4.
        return global::System.Math.Max( 4, (int)( ( max_height - 4 )*scale ) );
      }
    }

    protected class PictureHolder
    {
      public static PictureHolder Instance
      {
        get { return instance_; }
      }

      private struct Key
      {
        public RendererBase renderer_ { get; set; }
        public string name_ { get; set; }
      }

      private static PictureHolder instance_ = new PictureHolder();
      private Dictionary<Key, Image2D> dict_ = new Dictionary<Key, Image2D>();

      private PictureHolder()
      {
      }

      /// <summary>
      /// The first call for a renderer and name fixes is_linear into the cached image, because the
      /// flag is not part of the key.
      /// </summary>
      public Image2D Picture( RendererBase renderer, string name, bool is_clamp, bool is_linear )
      {
        Key key = new Key() { renderer_ = renderer, name_ = name };
        Image2D image = null;
        if ( !dict_.TryGetValue( key, out image ) )
        {
          // The resource object is cast to Bitmap, so a name that resolves to a resource of
          // another type throws InvalidCastException.
          image = new Image2D( (Bitmap)Properties.Resources.ResourceManager.GetObject( name, Properties.Resources.Culture ), is_linear, 0.0f );
          dict_[ key ] = image;
          return image;
        }

        return image;
      }

      public void Dispose()
      {
        foreach ( Image2D image in dict_.Values )
        {
          image.Dispose();
        }
        dict_.Clear();
      }
    }

    /// <summary>
    /// Dispose disposes each item but leaves the items in the list.
    /// </summary>
    protected class DisplayList : List<DrawObjectInterface>, IDisposable
    {
      public DisplayList()
      {
      }

      public void Dispose()
      {
        foreach ( DrawObjectInterface draw_object in this )
        {
          draw_object.Dispose();
        }
      }
    }
  }
}
