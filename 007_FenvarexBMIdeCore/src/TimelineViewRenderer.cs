/*
 * Draws the timeline view through the active render device. It draws a stretched background quad,
 * column break lines, a lifeline, a ruler, keyframe marks, a rectangle outline and a select box,
 * plus text and numbers taken from rasterized image caches. The constructor builds all device
 * objects and digit glyphs first, then records the owning view, the default column widths (tag
 * 150, value 50) and the panel size. The panel is split into tag, value and curve columns at
 * TagWidth and TagWidth+ValueWidth, and the mapping methods turn mouse coordinates into each
 * column's local space. Drag and keyframe-type requests are forwarded to the owning TimelineView,
 * and Dispose releases every device object before the base clears the shared caches.
 */
using System.Drawing;
using System.Windows.Forms;

using Fenvarex.BM.Plugin.RenderDevice;
using Fenvarex.BM.IdeCore.Properties;
using Fenvarex.BM.Enums;
using Fenvarex.Math;

namespace Fenvarex.BM.IdeCore
{
  public class TimelineViewRenderer : RendererBase
  {
    public enum ColumnConst
    {
      Tag,
      Value,
      Curve,
    }

    /// <summary>
    /// Max gives the length of the per-color mark arrays, and R, G, B and W index the r, g, b and w
    /// resources in that order.
    /// </summary>
    public enum KeyframePointConst
    {
      R,
      G,
      B,
      W,
      Max,
    };

    public enum KeyframeValueTypeConst : uint
    {
      Constant,
      Linear,
      Spline,
      BreakSpline,
      Trigger,
      Max,
    };

    public enum KeyframeXyzType
    {
      xr,
      gy,
      bz,
    };

    private TimelineView parent_;
    private TimelineRuler ruler_;
    private DeviceObjectQuad back_;
    private DeviceObjectLine life_line_;
    private DeviceObjectLine break_line_;
    private DeviceObjectLine rectangle_;
    private Image2D keyframe_;
    private Image2D selected_keyframe_;
    private Image2D keyframe_handlehead_;
    private SelectBox2D select_box_;
    /// <summary>
    /// Both arrays have four slots and are filled by InitializeDisplayList.
    /// </summary>
    private Image2D[] keyframe_point_ = new Image2D[ (int)KeyframePointConst.Max ];
    private Image2D[] selected_keyframe_point_ = new Image2D[ (int)KeyframePointConst.Max ];

    /// <summary>
    /// Holds one glyph image for a character of "0123456789.-" together with its measured width,
    /// which DrawFloat uses to advance along the line.
    /// </summary>
    private struct NumberImageInfo
    {
      public Image2D image_;
      public float width_;
    };
    private NumberImageInfo[] number_image_;

    public TimelineView View
    {
      get { return parent_; }
    }

    public int ViewWidth{ get; set; }
    public int ViewHeight { get; set; }

    public bool VisibleXR { get; set; }
    public bool VisibleYG { get; set; }
    public bool VisibleZB { get; set; }
    public bool IsFrameDisplay { get; set; }

    /// <summary>
    /// A channel outside 0 to 2 gives false.
    /// </summary>
    public bool VisibleChannel( int channel )
    {
      switch ( (KeyframeXyzType)channel )
      {
        case KeyframeXyzType.xr:
          return VisibleXR;

        case KeyframeXyzType.gy:
          return VisibleYG;

        case KeyframeXyzType.bz:
          return VisibleZB;
      }

      return false;
    }

    public TimelineViewRenderer( Panel panel, TimelineView parent )
      : base( panel )
    {
      // Device objects and glyph images are built before parent_ is set; neither step reads
      // parent_.
      InitializeDisplayList();
      InitializeNumberImage();
      parent_ = parent;

      TagWidth = 150;
      ValueWidth = 50;
      ViewWidth = panel.Width;
      ViewHeight = panel.Height;
    }

    public override void Dispose()
    {
      // These glyph images are the same objects held in the shared StringHolder cache, which
      // base.Dispose then walks and clears.
      foreach ( NumberImageInfo number_image in number_image_ )
      {
        number_image.image_.Dispose();
      }

      foreach ( Image2D image in keyframe_point_ )
      {
        image.Dispose();
      }

      foreach ( Image2D image in selected_keyframe_point_ )
      {
        image.Dispose();
      }

      keyframe_handlehead_.Dispose();
      selected_keyframe_.Dispose();
      keyframe_.Dispose();
      ruler_.Dispose();
      back_.Dispose();
      life_line_.Dispose();
      break_line_.Dispose();
      rectangle_.Dispose();
      select_box_.Dispose();

      // Base disposal runs last and empties the caches shared by all renderers.
      base.Dispose();
    }

    private void InitializeDisplayList()
    {
      uint color = Util.Const.Color.TimelineViewBackgroundBright.BGRA32;
      // This is a unit quad spanning 0 to 1 in x and y; DrawBack stretches it with a matrix.
      var points = new QuadPoint[ 4 ];
      points[ 0 ].Set( 0.0f, 0.0f, 0.0f, color );
      points[ 1 ].Set( 1.0f, 0.0f, 0.0f, color );
      points[ 2 ].Set( 0.0f, 1.0f, 0.0f, color );
      points[ 3 ].Set( 1.0f, 1.0f, 0.0f, color );
      back_ = new DeviceObjectQuad();
      back_.Create( points, 0 );

      color = Util.Const.Color.TimelineViewLifeline.BGRA32;
      // This is a vertical line from y 0 to 10000 that DrawLifeline moves sideways; the break line
      // below has the same shape.
      var lefe_points = new LinePoint[ 2 ];
      lefe_points[ 0 ].Set( 0.0f, 0.0f, 0.0f, color );
      lefe_points[ 1 ].Set( 0.0f, 10000.0f, 0.0f, color );
      life_line_ = new DeviceObjectLine();
      life_line_.Create( lefe_points, 0 );

      color = Util.Const.Color.TimelineViewColumnBreakline.BGRA32;
      var break_points = new LinePoint[ 2 ];
      break_points[ 0 ].Set( 0.0f, 0.0f, 0.0f, color );
      break_points[ 1 ].Set( 0.0f, 10000.0f, 0.0f, color );
      break_line_ = new DeviceObjectLine();
      break_line_.Create( break_points, 0 );

      ruler_ = new TimelineRuler();

      select_box_ = new SelectBox2D();

      color = Util.Const.Color.TimelineViewKeyframeFocus.BGRA32;
      // The eight points list the unit square's edges as start/end pairs: (0,0)-(1,0),
      // (1,0)-(1,1), (1,1)-(0,1) and (0,1)-(0,0). DrawRectangle scales and moves this outline.
      var rectangle_points = new LinePoint[ 8 ];
      rectangle_points[ 0 ].Set( 0.0f, 0.0f, 0.0f, color );
      rectangle_points[ 1 ].Set( 1.0f, 0.0f, 0.0f, color );
      rectangle_points[ 2 ].Set( 1.0f, 0.0f, 0.0f, color );
      rectangle_points[ 3 ].Set( 1.0f, 1.0f, 0.0f, color );
      rectangle_points[ 4 ].Set( 1.0f, 1.0f, 0.0f, color );
      rectangle_points[ 5 ].Set( 0.0f, 1.0f, 0.0f, color );
      rectangle_points[ 6 ].Set( 0.0f, 1.0f, 0.0f, color );
      rectangle_points[ 7 ].Set( 0.0f, 0.0f, 0.0f, color );
      rectangle_ = new DeviceObjectLine();
      rectangle_.Create( rectangle_points, 0 );

      keyframe_ = new Image2D( Properties.Resources.timeline_keyframe, true, Util.Const.Depth.TimelineViewParamKeyFrame );
      selected_keyframe_ = new Image2D( Properties.Resources.timeline_selectedkeyframe, true, Util.Const.Depth.TimelineViewParamKeyFrame );
      keyframe_handlehead_ = new Image2D( Properties.Resources.timeline_keyframe_handlehead, true, Util.Const.Depth.TimelineViewParamKeyFrame );

      // Indices 0 to 3 follow KeyframePointConst R, G, B and W.
      keyframe_point_[ 0 ] = new Image2D( Properties.Resources.timeline_keyframe_r, true, Util.Const.Depth.TimelineViewParamKeyFrame );
      keyframe_point_[ 1 ] = new Image2D( Properties.Resources.timeline_keyframe_g, true, Util.Const.Depth.TimelineViewParamKeyFrame );
      keyframe_point_[ 2 ] = new Image2D( Properties.Resources.timeline_keyframe_b, true, Util.Const.Depth.TimelineViewParamKeyFrame );
      keyframe_point_[ 3 ] = new Image2D( Properties.Resources.timeline_keyframe_w, true, Util.Const.Depth.TimelineViewParamKeyFrame );

      selected_keyframe_point_[ 0 ] = new Image2D( Properties.Resources.timeline_selectedkeyframe_r, true, Util.Const.Depth.TimelineViewParamKeyFrame );
      selected_keyframe_point_[ 1 ] = new Image2D( Properties.Resources.timeline_selectedkeyframe_g, true, Util.Const.Depth.TimelineViewParamKeyFrame );
      selected_keyframe_point_[ 2 ] = new Image2D( Properties.Resources.timeline_selectedkeyframe_b, true, Util.Const.Depth.TimelineViewParamKeyFrame );
      selected_keyframe_point_[ 3 ] = new Image2D( Properties.Resources.timeline_selectedkeyframe_w, true, Util.Const.Depth.TimelineViewParamKeyFrame );
    }

    private void InitializeNumberImage()
    {
      // Index i holds character i, so DrawFloat maps a digit by chara - '0', '.' to 10 and '-' to
      // 11.
      string number = "0123456789.-";
      number_image_ = new NumberImageInfo[ number.Length ];
      int WIDTH = 16;
      int HEIGHT = Util.Const.Size.TimelineViewFrameBoxHeight;
      // The 64 by 64 bitmap only provides a Graphics object for MeasureString; nothing is drawn on
      // it.
      using ( Bitmap bitmap = new Bitmap( 64, 64 ) )
      using ( Graphics graphics = Graphics.FromImage( bitmap ) )
      using ( Font font = new Font( "Tahoma", StringHolder.Instance.CalcFontHeight( 2, Util.Const.Size.TimelineViewFrameBoxHeight / 2 ) ) )
      {
        for ( int i = 0; i != number.Length; ++i )
        {
          string str = number.Substring( i, 1 );
          // Each glyph is rendered at scale 2 into a 30 by (H-1)*2 bitmap, in black with a white
          // copy one pixel up and left. It is later drawn at scale 0.5.
          number_image_[ i ].image_ = StringHolder.Instance.Image( this, str, 2, WIDTH, HEIGHT, Util.Const.Size.TimelineViewFrameBoxHeight / 2, true, Brushes.White, Brushes.Black );
          number_image_[ i ].width_ = graphics.MeasureString( str, font ).Width;
        }
      }
    }

    public int TagWidth { get; set; }
    public int ValueWidth { get; set; }

    /// <summary>
    /// This draws only the two column separators, at the tag/value and value/curve boundaries.
    /// </summary>
    public void Draw()
    {
      DrawBreakLine( TagWidth );
      DrawBreakLine( TagWidth + ValueWidth );
    }

    public void DrawBack( float x, float w, float z )
    {
      var device = RenderDeviceInterfaceManager.Interface;
      // The view is shifted by -x, so the background moves with the horizontal scroll.
      device.Set2DViewMatrix( -x, 0.0f, 0.0f );
      float[] m = new float[]
      {
        0.0f, 0.0f, 0.0f, 0.0f,
        0.0f, 10000.0f, 0.0f, 0.0f,
        0.0f, 0.0f, 1.0f, 0.0f,
        0.0f, 0.0f, 0.0f, 1.0f 
      };
      // Translation sits in elements 12 to 14, as DrawRectangle also uses. m[0] = w widens the
      // unit quad, element 5 makes it 10000 tall and m[14] = z sets its depth.
      m[ 0 ] = w;
      m[ 14 ] = z;

      back_.SetMatrix( m );
      back_.Draw();
    }

    private void DrawBreakLine( float x )
    {
      var device = RenderDeviceInterfaceManager.Interface;
      // The view offset is zero, so the separators stay fixed while the curve area scrolls.
      device.Set2DViewMatrix( 0.0f, 0.0f, 0.0f );
      float[] m = new float[]
      {
        1.0f, 0.0f, 0.0f, 0.0f,
        0.0f, 1.0f, 0.0f, 0.0f,
        0.0f, 0.0f, 1.0f, 0.0f,
        0.0f, 0.0f, 0.0f, 1.0f 
      };
      // Element 12 is the x translation, which puts the vertical line on the column boundary.
      m[ 12 ] = x;

      break_line_.SetMatrix( m );
      break_line_.Draw();
    }

    public void DrawString( float x, float y, float z, string str )
    {
      int WIDTH = 256;
      int HEIGHT = Util.Const.Size.TimelineViewFrameBoxHeight;
      // The string is cached at scale 2 in a (256-1)*2 wide bitmap. Both brushes are black and
      // bordering is off, so only one plain pass is drawn.
      Image2D image = StringHolder.Instance.Image( this, str, 2, WIDTH, HEIGHT, Util.Const.Size.TimelineViewFrameBoxHeight / 2, false, Brushes.Black, Brushes.Black );
      Matrix44 m = new Matrix44();
      // The half scale undoes the scale-2 rasterizing.
      m.set_scale( 0.5f, 0.5f, 1.0f );
      m.set_translate( x + WIDTH, y + HEIGHT, z );
      image.SetMatrix( m );
      image.Draw();
    }

    public void DrawFloat( float x, float y, float z, float value )
    {
      // value.ToString() follows the current culture. Any character that is not a digit or '.',
      // such as ',' or the 'E' in 1E-05, falls through to the '-' glyph at index 11.
      string str = value.ToString();
      int WIDTH = 16;
      int HEIGHT = Util.Const.Size.TimelineViewFrameBoxHeight;
      float delta = 0.0f;
      for ( int i = 0; i != str.Length; ++i )
      {
        char chara = str[ i ];
        NumberImageInfo number_image = ( chara >= '0' && chara <= '9' ) ? number_image_[ chara - '0' ] : ( ( chara == '.' ) ? number_image_[ 10 ] : number_image_[ 11 ] );
        Matrix44 m = new Matrix44();
        m.set_scale( 0.5f, 0.5f, 1.0f );
        m.set_translate( delta + x + WIDTH, y + HEIGHT, z );
        number_image.image_.SetMatrix( m );
        number_image.image_.Draw();
        // The pen advances by half the measured width plus 1; for example, a measured width of 14
        // moves it 8.
        delta += number_image.width_ * 0.5f + 1.0f;
      }
    }

    public void DrawPicture( float x, float y, float z, string image_name )
    {
      // The picture is cached per renderer and name and drawn at half size.
      Image2D image = PictureHolder.Instance.Picture( this, image_name, true, false );
      Matrix44 m = new Matrix44();
      m.set_scale( 0.5f, 0.5f, 1.0f );
      m.set_translate( x + image.ImageWidth, y + image.ImageHeight, z );
      image.SetMatrix( m );
      image.Draw();
    }

    public void DrawRuler()
    {
      ruler_.Draw();
    }

    /// <summary>
    /// The boundaries are exclusive; with the default widths 150 and 50, x 149 is Tag, 150 is Value
    /// and 200 is Curve.
    /// </summary>
    public ColumnConst Column( int mouse_x )
    {
      if ( mouse_x < TagWidth )
      {
        return ColumnConst.Tag;
      }
      else if ( mouse_x < TagWidth + ValueWidth )
      {
        return ColumnConst.Value;
      }
      else
      {
        return ColumnConst.Curve;
      }
    }

    public int TagX( int mouse_x, int scroll_x )
    {
      return mouse_x;
    }

    public int ValueX( int mouse_x, int scroll_x )
    {
      // This gives the offset from the value column's left edge; for example, mouse 170 gives 20.
      return mouse_x - TagWidth;
    }

    public int CurveX( int mouse_x, int scroll_x, int frame_width )
    {
      scroll_x = (int)( (float)scroll_x / (float)frame_width * frame_width );
      int width = TagWidth + ValueWidth;
      // This maps panel x into scrolled curve-area x; for example, mouse 250 and scroll 100 with
      // the defaults give 250+100-200 = 150.
      return mouse_x + scroll_x - width;
    }

    public int RowY( int mouse_y, int scroll_y)
    {
      // Adding the vertical scroll gives a y in content coordinates.
      return mouse_y +scroll_y;
    }

    /// <summary>
    /// The request goes straight to the owning TimelineView; this renderer keeps no drag state.
    /// </summary>
    public void AddDragObject( DragableInterface di, DragDetailBase detail )
    {
      parent_.AddDragObject( di, detail );
    }

    public void DeleteDragObject()
    {
      parent_.DeleteDragObject();
    }

    public void SetKeyframeType( KeyframeType type )
    {
      parent_.SetKeyframeType( type );
    }

    public void ResetSelectedObjectID()
    {
      parent_.ResetSelectedObjectID();
    }

    public void DrawKeyframeMark( Matrix44 m )
    {
      keyframe_.SetMatrix( m );
      keyframe_.Draw();
    }

    public void DrawSelectedKeyframeMark( Matrix44 m )
    {
      selected_keyframe_.SetMatrix( m );
      selected_keyframe_.Draw();
    }

    /// <summary>
    /// kp indexes the four-slot arrays directly, so Max or any value outside 0 to 3 throws
    /// IndexOutOfRangeException.
    /// </summary>
    public void DrawKeyframeCurveMark( KeyframePointConst kp, Matrix44 m )
    {
      keyframe_point_[ (int)kp ].SetMatrix( m );
      keyframe_point_[ (int)kp ].Draw();
    }

    public void DrawSelectedKeyframeCurveMark( KeyframePointConst kp, Matrix44 m )
    {
      selected_keyframe_point_[ (int)kp ].SetMatrix( m );
      selected_keyframe_point_[ (int)kp ].Draw();
    }

    public void DrawKeyframeHandleHead( Matrix44 m )
    {
      keyframe_handlehead_.SetMatrix( m );
      keyframe_handlehead_.Draw();
    }

    /// <summary>
    /// The unit-square outline is scaled to w by h and translated to (x, y) through elements 12 and
    /// 13. No view matrix is set here, so whatever view the device already has applies.
    /// </summary>
    public void DrawRectangle( float x, float y, float w, float h )
    {
      float[] m = new float[]
      {
        w, 0.0f, 0.0f, 0.0f,
        0.0f, h, 0.0f, 0.0f,
        0.0f, 0.0f, 1.0f, 0.0f,
        x, y, 0.0f, 1.0f
      };
      rectangle_.SetMatrix( m );
      rectangle_.Draw();
    }

    /// <summary>
    /// Both ruler calls pass straight through to TimelineRuler.
    /// </summary>
    public void ResetRuler( float rate )
    {
      ruler_.ResetVertex( rate );
    }

    public void RebuildRulerVertex( int width )
    {
      ruler_.RebuildVertex( width );
    }

    public void DrawLifeline( float life )
    {
      var device = RenderDeviceInterfaceManager.Interface;
      // Depth comes through the view matrix, and element 12 puts the line at x = life with no
      // scroll offset.
      device.Set2DViewMatrix( 0.0f, 0.0f, Util.Const.Depth.TimelineViewLifeLine );
      float[] m = new float[]
      {
        1.0f, 0.0f, 0.0f, 0.0f,
        0.0f, 1.0f, 0.0f, 0.0f,
        0.0f, 0.0f, 1.0f, 0.0f,
        0.0f, 0.0f, 0.0f, 1.0f 
      };
      m[ 12 ]= life;

      life_line_.SetMatrix( m );
      life_line_.Draw();
    }

    public void DrawSelectBox( float x, float y, float z, float w, float h )
    {
      Matrix44 m = new Matrix44();
      // This sizes the select box to w by h and places it at (x, y) with depth z.
      m.set_scale( w, h, 1.0f );
      m.set_translate( x, y, z );
      select_box_.SetMatrix( m );
      select_box_.Draw();
    }
  }
}
