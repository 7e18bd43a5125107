/*
 * Paints a white panel with a triangle shaded from GradientColor at the top to white, its base
 * along the top edge and its point at the bottom centre. TopText is drawn at the top-left and
 * BottomText at the bottom-left. GetWidth reports the width that fits the wider of the two texts.
 * ExComboBox sets the texts, colour and font through its own properties.
 */
namespace SX2000Ctrl
{
  using System.ComponentModel;
  using System.Drawing;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;

  internal class PopupGuide : System.Windows.Forms.UserControl
  {
    /// <summary> 
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.Container components = null;
    private string m_TopText;
    private string m_BottomText;
    private Color m_GradColor;

    public PopupGuide()
    {
      // この呼び出しは、UserControl によって必要とされます。
      this.InitializeComponent();

      this.m_TopText = "";
      this.m_BottomText = "";
      this.m_GradColor = SystemColors.GradientActiveCaption;
    }

    /// <summary> 
    /// 使用されているリソースに後処理を実行します。
    /// </summary>
    private void DisposeComponents()
    {
      IContainer container = this.components;
      if (container != null)
        container.Dispose();
    }

    #region コンポーネント デザイナで生成されたコード
    /// <summary> 
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // PopupGuide
      // 
      this.BackColor = Color.Transparent;
      this.Name = "PopupGuide";
      this.Size = new System.Drawing.Size(121, 95);
      this.Paint += new PaintEventHandler(PopupGuide_Paint);
      this.ResumeLayout(false);
    }
    #endregion

    protected override CreateParams CreateParams
    {
      get
      {
        CreateParams cp = base.CreateParams;
        // Both style words are assigned outright, not combined with the base values, so every
        // style bit the base class chose is dropped.
        cp.Style = -2147483648;
        cp.ExStyle = 136;
        return cp;
      }
    }

    public string TopText
    {
      get
      {
        return this.m_TopText;
      }
      set
      {
        this.m_TopText = value;
      }
    }

    public string BottomText
    {
      get
      {
        return this.m_BottomText;
      }
      set
      {
        this.m_BottomText = value;
      }
    }

    public Color GradientColor
    {
      get
      {
        return this.m_GradColor;
      }
      set
      {
        this.m_GradColor = value;
      }
    }

    public int GetWidth()
    {
      Graphics g = this.CreateGraphics();
      System.Drawing.Size topSize = g.MeasureString(this.m_TopText, this.Font).ToSize();
      System.Drawing.Size bottomSize = g.MeasureString(this.m_BottomText, this.Font).ToSize();
      // ToSize truncates each measured width, and the wider plus 4 is returned. For example, 24.7
      // and 31.2 give 24 and 31, so 35; equal widths return the top width plus 4.
      return topSize.Width < bottomSize.Width ? bottomSize.Width + 4 : topSize.Width + 4;
    }

    private void PopupGuide_Paint(object sender, PaintEventArgs e)
    {
      Rectangle area = new Rectangle(0, 0, this.Width, this.Height);
      e.Graphics.FillRectangle(Brushes.White, area);
      // The gradient spans the whole control, so the colour depends only on y.
      System.Drawing.Drawing2D.LinearGradientBrush shadeBrush = new System.Drawing.Drawing2D.LinearGradientBrush(area, m_GradColor, Color.White, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
      Point origin = new Point(0, 0);
      Point topCenter = new Point(this.Width / 2, 0);
      Point bottomCenter = new Point(this.Width / 2, this.Height);
      Point topRight = new Point(this.Width, 0);
      // The two halves share the centre line from (Width / 2, 0) to (Width / 2, Height) and leave
      // both lower corners white.
      Point[] leftShade = new Point[] { origin, topCenter, bottomCenter, origin };
      Point[] rightShade = new Point[] { topRight, topCenter, bottomCenter, topRight };
      e.Graphics.FillPolygon(shadeBrush, leftShade);
      e.Graphics.FillPolygon(shadeBrush, rightShade);
      System.Drawing.Size bottomTextSize = e.Graphics.MeasureString(this.m_BottomText, this.Font).ToSize();
      e.Graphics.DrawString(this.m_TopText, this.Font, Brushes.Black, 2f, 2f);
      float height = (float)this.Height;
      // The bottom text ends 2 pixels above the edge. With Height 95 and a text height of 12, it
      // is drawn at y = 95 - 14 = 81.
      e.Graphics.DrawString(this.m_BottomText, this.Font, Brushes.Black, 2f, height - (float)(bottomTextSize.Height + 2));
    }

    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          DisposeComponents();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }
  }
}
