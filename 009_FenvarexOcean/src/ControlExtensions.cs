/*
 * Extension methods that put a control into an enabled, disabled or authenticated look by setting
 * Enabled together with one of the shared static background colors.
 */
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Win32;

namespace Fenvarex.Ocean {
  internal static class ControlExtensions {

    static Color enable_color_btn   = SystemColors.ButtonFace ;
    static Color enable_color_ctl   = SystemColors.ControlLightLight ;
    static Color disable_color = SystemColors.ControlDark ;
    static Color authn_color   = Color.FromKnownColor(KnownColor.LawnGreen) ;

    //
    // Button
    //
    public static void Enable( this Button btn ) {
      btn.Enabled   = true ;
      btn.BackColor = enable_color_btn ;
    }


    //
    // PasswordTextBox
    //
    public static void Enable( this PasswordTextBox ctl ) {
      ctl.Enabled   = true ;
      ctl.TextBoxBackColor = enable_color_ctl ;
    }
    /// <summary>
    /// The PasswordTextBox overloads are picked over the Control ones because PasswordTextBox is
    /// the more specific type. They color the inner text box instead of the UserControl itself. A
    /// Button has only Enable of its own, so calling Disable on a Button uses the Control overload.
    /// </summary>
    public static void Disable( this PasswordTextBox ctl ) {
      ctl.Enabled   = false ;
      ctl.TextBoxBackColor = disable_color ;
    }
    public static void Authenticated(this PasswordTextBox ctl ) {
      ctl.Enabled = true ;
      ctl.TextBoxBackColor = authn_color ;
    }


    //
    // Control
    //
    public static void Enable( this Control ctl ) {
      ctl.Enabled   = true ;
      ctl.BackColor = enable_color_ctl ;
    }
    public static void Disable( this Control ctl ) {
      ctl.Enabled   = false ;
      ctl.BackColor = disable_color ;
    }

    public static void Authenticated( this Control ctl ) {
      ctl.Enabled = true ;
      ctl.BackColor = authn_color ;
    }
  }
}
