using System;
using System.Drawing;
using System.Windows.Forms;

namespace BarcoderClient
{
  partial class MainForm
  {
    /// <summary>
    /// Under Mono the tab pages keep the tab control's default size until its handle exists, and
    /// auto-scaling anchors their controls to those small pages, so the lower controls slide out
    /// of sight once the pages grow. Sizing the pages to the tab control and setting each control's
    /// bounds again anchors them to the real page before the window is laid out.
    /// </summary>
    protected override void OnHandleCreated( EventArgs e )
    {
      foreach( TabPage page in tabControl.TabPages )
      {
        page.SuspendLayout();
        page.Bounds = tabControl.DisplayRectangle;
        foreach( Control control in page.Controls )
        {
          var bounds = control.Bounds;
          control.Bounds = Rectangle.Empty;
          control.Bounds = bounds;
        }
        page.ResumeLayout( false );
      }
      base.OnHandleCreated( e );
    }
  }
}
