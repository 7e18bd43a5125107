/*
 * Draws a right-hand bracket in ForeColor with a 2-pixel pen: a quarter arc at the top, a vertical
 * line at the right edge and a quarter arc at the bottom. The shape is recomputed from Width and
 * Height on every paint.
 */
namespace SX2000Ctrl
{
  using System.ComponentModel;
  using System.Drawing;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;

  public class Bracket : System.Windows.Forms.UserControl
  {
    /// <summary> 
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.Container components = null;

    public Bracket()
    {
      // この呼び出しは、UserControl によって必要とされます。
      this.InitializeComponent();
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
      // 
      // Bracket
      // 
      this.SuspendLayout();
      this.AutoScaleMode = AutoScaleMode.None;
      this.Name = "Bracket";
      this.Size = new System.Drawing.Size(39, 150);
      this.TabStop = false;
      this.Paint += new PaintEventHandler(Bracket_Paint);
      this.ResumeLayout(false);
    }
    #endregion

    private void Bracket_Paint(object sender, PaintEventArgs e)
    {
      System.Drawing.Pen pen = new System.Drawing.Pen(this.ForeColor, 2f);
      Rectangle area = new Rectangle(0, 0, this.Width - 2, this.Height - 2);
      // The radius starts at the drawing width and is capped at a third of the height. At the
      // default 39 x 150 size the area is 37 x 148, and 148 / 3 is 49, so the radius stays 37.
      int radius = area.Width;
      if (radius > area.Height / 3)
        radius = area.Height / 3;
      int diameter = radius << 1;
      // Here (37 - 37) / 2 - 37 = -37 puts the arc's circle centre on the left edge. The top arc
      // then runs from (0, 0) to (37, 37) and meets the line at x = 37.
      int topOffset = (area.Width - radius) / 2 - radius;
      e.Graphics.DrawArc(pen, area.Left + topOffset, area.Top, diameter, diameter, 270, 90);
      e.Graphics.DrawLine(pen, area.Right, area.Top + radius, area.Right, area.Bottom + (1 - radius));
      int bottomOffset = (area.Width - radius) / 2 - radius;
      e.Graphics.DrawArc(pen, area.Left + bottomOffset, area.Bottom - diameter, diameter, diameter, 0, 90);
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
