/*
 * Draws one optional image inside the control, placed by the size mode, and paints the background
 * only around it. The private _ImageRectangle is the shared layout rule: OnPaint draws the image
 * into it and OnPaintBackground fills the client area minus it, so the two always agree. Changing
 * the image or the mode, or resizing in a size-dependent mode, invalidates the control so it
 * repaints.
 */
using System;
using System.Drawing;
using Microsoft.AGL.Common;
using Microsoft.AGL.Forms;

namespace System.Windows.Forms {
  public class PictureBox : Control {
    private Image m_img = null;
    private PictureBoxSizeMode m_sizemode = PictureBoxSizeMode.Normal;

    public PictureBox () : base (Microsoft.AGL.Forms.WNT.WNT_PICTUREBOX) {}

    /// <summary>
    /// With no image, or a mode outside the three handled cases, the result is an empty rectangle
    /// at 0,0, so the background covers the whole client area.
    /// </summary>
    private Rectangle _ImageRectangle {
      get {
        Rectangle rc = new Rectangle ();

        if (m_img != null) {
          switch (m_sizemode) {
            case PictureBoxSizeMode.Normal: {
              rc.Size = m_img.Size;
              break;
            }
            case PictureBoxSizeMode.StretchImage: {
              rc.Size = ClientSize;
              break;
            }
            case PictureBoxSizeMode.CenterImage: {
              rc.Size = m_img.Size;
              Size size = ClientSize;
              // Integer centering: a 40x20 image in a 100x80 client lands at (30,30); an image
              // wider than the client gets a negative X and is clipped on both sides.
              rc.X = (size.Width - rc.Width) / 2;
              rc.Y = (size.Height - rc.Height) / 2;
              break;
            }
            default:
              break;
          }
        }

        return rc;
      }
    }

    protected override void OnPaint (PaintEventArgs e) {
      if (m_img != null) {
        // The source rectangle is always the whole image, so in stretch mode it is scaled to the
        // client size.
        e.Graphics.DrawImage (m_img, _ImageRectangle, new Rectangle (0, 0, m_img.Width, m_img.Height), GraphicsUnit.Pixel);
      }
      base.OnPaint (e);
    }

    protected override void OnPaintBackground (PaintEventArgs e) {
      using (Region rgn = new Region (ClientRectangle)) {
        rgn.Exclude (_ImageRectangle);
        using (SolidBrush br = new SolidBrush (BackColor)) {
          e.Graphics.FillRegion (br, rgn);
        }
      }
    }

    protected override void OnResize (EventArgs eventg) {
      base.OnResize (eventg);
      // Normal placement does not depend on the client size, so a resize needs no repaint in that
      // mode.
      if (m_sizemode == PictureBoxSizeMode.StretchImage || m_sizemode == PictureBoxSizeMode.CenterImage) {
        Invalidate ();
      }
    }

    public Image Image {
      get {
        return m_img;
      }
      set {
        m_img = value;
        Invalidate ();
      }
    }

    public PictureBoxSizeMode SizeMode {
      get {
        return m_sizemode;
      }
      set {
        if (value != PictureBoxSizeMode.Normal
        && value != PictureBoxSizeMode.StretchImage && value != PictureBoxSizeMode.CenterImage) {
          throw new ArgumentException ();
        }
        if (m_sizemode != value) {
          m_sizemode = value;
          Invalidate ();
        }
      }
    }
  }
}
