/*
 * Shows I/O point states as a grid of 15-pixel boxes: a row of point numbers, a row for inputs and
 * a row for outputs. The grid can be preceded by a unit name and by the two row labels. Type sets
 * how many columns are drawn, while both status arrays always hold 32 entries. Property setters
 * only store values; CtrlIOStatus_Paint reads them all on each repaint and draws one of six images
 * from imageList1 in each status box. FitSizing sizes the control to that layout using the same
 * label measurements.
 */
namespace SX2000Ctrl
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Reflection;
  using System.Resources;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;

  public class CtrlIOStatus : System.Windows.Forms.UserControl
  {
    #region declarations
    // enum

    
    public enum EnumCtrlIOType : byte
    {
      /// <summary>
      /// Each value is the number of columns drawn. Paint loops that many times and FitSizing
      /// derives the width from it, so any new value must not exceed the 32-entry status arrays.
      /// </summary>
      IO32 = 32,
      IO16 = 16,
      IO8 = 8,
      // names used by the control-state screen: AI units have 16 controls, AO 8, CI/CO 32
      CTRLIO_AI = IO16,
      CTRLIO_AO = IO8,
      CTRLIO_CICO = IO32,
    }

    public enum EnumCtrlIOStatus : byte
    {
      /// <summary>
      /// Paint picks the image by value: Normal uses index 0 or 3, External 1 or 4, and NoFunction
      /// 2 or 5, for inputs or outputs respectively. None, or any other value, leaves the box
      /// empty.
      /// </summary>
      NoFunction = 3,
      External = 2,
      Normal = 1,
      None = 0,
      // names used by the control-state screen: ON is lit (green / blue), OFF grey, and an
      // internal lock orange
      CI_ON = Normal,
      /// <summary>
      /// The aliases share values, so CI_OFF here and CO_OFF draw exactly like NoFunction.
      /// </summary>
      CI_OFF = NoFunction,
      CI_INTERNALLOCK = External,
      CO_ON = Normal,
      CO_OFF = NoFunction,
    }
    // enum

    private static int OPENING_W = 3;  // opening
    /// <summary>
    /// Paint uses these fields for the box size and pitch, but FitSizing and the name rows still
    /// hard-code 15 and 3, so changing these fields alone breaks the layout.
    /// </summary>
    private static int STATUS_H = 15;  // height
    private static int STATUS_W = 15;  // width

    private System.Windows.Forms.ImageList imageList1;
    private System.ComponentModel.IContainer components;

    private CtrlIOStatus.EnumCtrlIOType m_Type;
    private string m_UnitName;
    private string m_CInName;
    private string m_COutName;
    /// <summary>
    /// Sized for the largest Type, so changing Type never reallocates. Entries past the current
    /// Type are kept but not drawn.
    /// </summary>
    private CtrlIOStatus.EnumCtrlIOStatus[] m_CInStatus;
    private CtrlIOStatus.EnumCtrlIOStatus[] m_COutStatus;
    private bool m_bCInVisible;
    private bool m_bCOutVisible;
    private int m_UnitNameWidth;

    /// <summary>
    /// Taken from Font in the constructor; later Font changes do not reach it.
    /// </summary>
    private System.Drawing.Font m_UnitNameFont;
    #endregion

    public CtrlIOStatus()
    {
      this.m_Type = CtrlIOStatus.EnumCtrlIOType.IO8;
      this.m_CInName = "CIN";
      this.m_COutName = "COUT";
      this.m_UnitNameFont = this.Font;
      this.m_UnitNameWidth = 35;
      this.m_bCInVisible = true;
      this.m_bCOutVisible = true;
      this.m_CInStatus = new CtrlIOStatus.EnumCtrlIOStatus[32];
      this.m_COutStatus = new CtrlIOStatus.EnumCtrlIOStatus[32];

      for (int i=0; i<32; i+=1)
      {
        this.m_CInStatus[i] = CtrlIOStatus.EnumCtrlIOStatus.None;
        this.m_COutStatus[i] = CtrlIOStatus.EnumCtrlIOStatus.None;
      }

      // この呼び出しは、UserControl によって必要とされます。
      this.InitializeComponent();

      // Reordering these Add calls changes which image each status shows: Paint takes 0 to 2 for
      // the input row and 3 to 5 for the output row.
      ResourceManager oRM = new System.Resources.ResourceManager("SX2000Ctrl.SX2000Ctrl", Assembly.GetExecutingAssembly());
      imageList1.Images.Add(oRM.GetObject("CircleGreen") as Image);
      imageList1.Images.Add(oRM.GetObject("CircleOrange") as Image);
      imageList1.Images.Add(oRM.GetObject("CircleGray") as Image);
      imageList1.Images.Add(oRM.GetObject("AstaBlue") as Image);      
      imageList1.Images.Add(oRM.GetObject("AstaRed") as Image);
      imageList1.Images.Add(oRM.GetObject("AstaGray") as Image);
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
      System.ComponentModel.Container container = new System.ComponentModel.Container();
      this.components = (IContainer) container;
      this.imageList1 = new System.Windows.Forms.ImageList((IContainer) container);
      this.SuspendLayout();
      // 
      // imageList1
      // 
      this.imageList1.ColorDepth = ColorDepth.Depth24Bit;
      this.imageList1.ImageSize = new System.Drawing.Size(12, 12);
      this.imageList1.TransparentColor = Color.Transparent;
      // 
      // CtrlIOStatus
      // 
      this.AutoScaleMode = AutoScaleMode.None;
      this.Name = "CtrlIOStatus";
      this.Size = new System.Drawing.Size(548, 150);
      this.Paint += new PaintEventHandler(CtrlIOStatus_Paint);
      this.ResumeLayout(false);
    }
    #endregion

    #region properties

    /// <summary>
    /// Setting Type neither resizes nor repaints; FitSizing and a redraw are needed to show the new
    /// column count.
    /// </summary>
    [Browsable(true)]
    [Category("CtrlIOStatus")]
    [DefaultValue(CtrlIOStatus.EnumCtrlIOType.IO8)]
    public CtrlIOStatus.EnumCtrlIOType Type
    {
      get
      { return this.m_Type; }
      set
      {
        if (this.m_Type != value)
        {
          this.m_Type = value;
        }
      }
    }

    [Browsable(true)]
    [Category("CtrlIOStatus")]
    [DefaultValue("")]
    public string UnitName
    {
      get
      {
        return this.m_UnitName;
      }
      set
      {
        // string.Compare accepts null, so the initial null name compares unequal to any text. A
        // null or empty name removes the name column in both Paint and FitSizing.
        if (string.Compare(this.m_UnitName, value) != 0)
        {
          this.m_UnitName = value;
        }
      }
    }

    [Category("CtrlIOStatus")]
    [DefaultValue("CIN")]
    [Browsable(true)]
    public string CInName
    {
      get
      {
        return this.m_CInName;
      }
      set
      {
        if (string.Compare(this.m_CInName, value) != 0)
        {
          this.m_CInName = value;
        }
      }
    }

    [Browsable(true)]
    [Category("CtrlIOStatus")]
    [DefaultValue("COUT")]
    public string COutName
    {
      get
      {
        return this.m_COutName;
      }
      set
      {
        if (string.Compare(this.m_COutName, value) != 0)
        {
          this.m_COutName = value;
        }
      }
    }

    /// <summary>
    /// The index runs 0 to 31 regardless of Type; anything else throws IndexOutOfRangeException.
    /// </summary>
    public CtrlIOStatus.EnumCtrlIOStatus get_CInStatus(int index)
    {
      return this.m_CInStatus[index];
    }

    public void set_CInStatus(int index, CtrlIOStatus.EnumCtrlIOStatus newValue)
    {
      CtrlIOStatus.EnumCtrlIOStatus[] statuses = this.m_CInStatus;
      if (statuses[index] != newValue)
      {
        statuses[index] = newValue;
      }
    }

    /// <summary>
    /// Outputs use this indexer, control[i], while inputs use the two methods above. IndexerName
    /// exposes it as COutStatus to other .NET languages.
    /// </summary>
    [IndexerName("COutStatus")]
    [Category("CtrlIOStatus")]
    [DefaultValue(0)]
    [Browsable(false)]
    public CtrlIOStatus.EnumCtrlIOStatus this[int index]
    {
      get
      {
        return this.m_COutStatus[index];
      }
      set
      {
        CtrlIOStatus.EnumCtrlIOStatus[] statuses = this.m_COutStatus;
        if (statuses[index] != value)
        {
          statuses[index] = value;
        }
      }
    }  
  
    /// <summary>
    /// A hidden row keeps its space, since Paint still steps past it. Point numbers disappear only
    /// when both rows are hidden.
    /// </summary>
    [DefaultValue(true)]
    [Category("CtrlIOStatus")]
    [Browsable(true)]
    public bool CInVisible
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return this.m_bCInVisible;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        if (this.m_bCInVisible != value)
        {
          this.m_bCInVisible = value;
        }
      }
    }

    [DefaultValue(true)]
    [Category("CtrlIOStatus")]
    [Browsable(true)]
    public bool COutVisible
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return this.m_bCOutVisible;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        if (this.m_bCOutVisible != value)
        {
          this.m_bCOutVisible = value;
        }
      }
    }

    [Category("CtrlIOStatus")]
    [Browsable(true)]
    [Localizable(true)]
    public System.Drawing.Font UnitNameFont
    {
      get
      {
        return this.m_UnitNameFont;
      }
      set
      {
        System.Drawing.Font currentFont = this.m_UnitNameFont;
        if (currentFont == null || !currentFont.Equals(value))
          this.m_UnitNameFont = value;
      }
    }

    [Category("CtrlIOStatus")]
    [Browsable(true)]
    [DefaultValue(35)]
    public int UnitNameWidth
    {
      get
      {
        return this.m_UnitNameWidth;
      }
      set
      {
        if (this.m_UnitNameWidth != value)
        {
          this.m_UnitNameWidth = value;
        }
      }
    }
    #endregion

    #region function

    public void FitSizing()
    {
      // 以下のサイズ決定の方法では
      // サイズ設定が環境に依存するのでまずい...
      Graphics g = this.CreateGraphics();
      g.PageUnit = GraphicsUnit.Pixel;
      SizeF StrMeasure = new SizeF();
      int longestNameSize = 0;
      // Both labels share the width of the wider one, measured the same way Paint measures it, so
      // the boxes land where this width reserved room.
      StrMeasure = g.MeasureString(this.m_CInName, this.Font);
      if ((int) StrMeasure.Width > 0)
        longestNameSize = (int)StrMeasure.Width;
      StrMeasure = g.MeasureString(this.m_COutName, this.Font);
      if ((int) StrMeasure.Width > longestNameSize)
        longestNameSize = (int)StrMeasure.Width;
      // ((Type >> 3) + Type * 5) * 3 is 15 pixels per column plus 3 per group of 8. For IO8 it is
      // (1 + 40) * 3 = 123, so 28-pixel labels give 28 + 123 - 2 = 149. The last group's gap minus
      // 2 leaves one pixel for the last box's right frame line.
      System.Drawing.Size size = new System.Drawing.Size(longestNameSize + (((byte)this.m_Type >> 3) + (byte)this.m_Type * 5) * 3 - 2, 46);
      if (!string.IsNullOrEmpty(this.m_UnitName))
        size.Width += this.m_UnitNameWidth;
      this.Width = size.Width;
      // Three 15-pixel rows end at y = 45, where the output boxes' bottom frame line lies, hence
      // 46.
      this.Height = size.Height;
      g.Dispose();
    }

    private void CtrlIOStatus_Paint(object sender, PaintEventArgs oPE)
    {
      Graphics g = oPE.Graphics;
      g.PageUnit = GraphicsUnit.Pixel;
      Rectangle NameBox; // UnitName
      StringFormat TextFormat = new StringFormat();
      TextFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
      TextFormat.Trimming = StringTrimming.None;
      TextFormat.Alignment = StringAlignment.Near;
      TextFormat.LineAlignment = StringAlignment.Center;
      SolidBrush backBrush = new SolidBrush(Color.White);
      Brush textBrush = new SolidBrush(Color.Black);
      SolidBrush inNameBrush = new SolidBrush(Color.Green);
      SolidBrush outNameBrush = new SolidBrush(Color.Blue);
      Pen framePen = new Pen(Color.Black);
      
      int ux = 0;
      NameBox = new Rectangle(0, 0, this.Width, this.Height);
      g.FillRectangle(backBrush, NameBox);

      // UnitName表示
      if (!string.IsNullOrEmpty(this.m_UnitName))
      {
        // The name box spans the input and output rows, y 15 to 45. NoClip lets a long name run
        // past UnitNameWidth over the labels.
        NameBox = new Rectangle(0, 15, m_UnitNameWidth, 30);
        g.DrawString(this.m_UnitName, this.m_UnitNameFont, textBrush, NameBox, TextFormat);
        ux = NameBox.Width;
      }

      int longestNameSize = 0;
      SizeF StrMeasure = new SizeF();
      StrMeasure = g.MeasureString(this.m_CInName, this.Font);
      if ((int)StrMeasure.Width > 0)
        longestNameSize = (int)StrMeasure.Width;
      StrMeasure = g.MeasureString(this.m_COutName, this.Font);
      if ((int)StrMeasure.Width > longestNameSize)
        longestNameSize = (int)StrMeasure.Width;

      // IO名表示
      NameBox = new Rectangle(ux, 15, longestNameSize, 15);
      if (m_bCInVisible)
        g.DrawString(m_CInName, this.Font, inNameBrush, NameBox, TextFormat);

      NameBox = new Rectangle(ux, 30, longestNameSize, 15);
      if (m_bCOutVisible)
        g.DrawString(m_COutName, this.Font, outNameBrush, NameBox, TextFormat);

      // bit番号
      Rectangle Area = new Rectangle(longestNameSize + ux, 0, STATUS_W, STATUS_H);
      // The first column sits right of the labels; ux 35 and 28-pixel labels give x = 63. The
      // format switches to centred-bottom only now, after both labels are drawn.
      TextFormat.Alignment = StringAlignment.Center;
      TextFormat.LineAlignment = StringAlignment.Far;

      // Each pass draws one column: the number at y 0, the input box at y 15 and the output box at
      // y 30. It then moves 15 right and back to y 0.
      for (int i=0; i < (byte) this.m_Type; i++)
      {
        if (m_bCInVisible || m_bCOutVisible)
          g.DrawString(string.Format("{0}", i+1), this.Font, textBrush, Area, TextFormat);
        Area.Y += STATUS_H;

        // 入力ステイタス
        if (m_bCInVisible)
        {
          g.DrawRectangle(framePen, Area);
          switch (m_CInStatus[i])
          {
            case EnumCtrlIOStatus.None:
              break;
            case EnumCtrlIOStatus.Normal:
              g.DrawImage(imageList1.Images[0], Area.Left + 2, Area.Top + 2);
              break;
            case EnumCtrlIOStatus.External:
              g.DrawImage(imageList1.Images[1], Area.Left + 2, Area.Top + 2);
              break;
            case EnumCtrlIOStatus.NoFunction:
              g.DrawImage(imageList1.Images[2], Area.Left + 2, Area.Top + 2);
              break;
          }
        }

        Area.Y += STATUS_H;
        if (m_bCOutVisible)
        {
          // 出力状態
          g.DrawRectangle(framePen, Area);
          switch (m_COutStatus[i])
          {
            case EnumCtrlIOStatus.None:
              break;
            case EnumCtrlIOStatus.Normal:
              g.DrawImage(imageList1.Images[3], Area.Left + 2, Area.Top + 2);
              break;
            case EnumCtrlIOStatus.External:
              g.DrawImage(imageList1.Images[4], Area.Left + 2, Area.Top + 2);
              break;
            case EnumCtrlIOStatus.NoFunction:
              g.DrawImage(imageList1.Images[5], Area.Left + 2, Area.Top + 2);
              break;
          }
        }

        Area.X += STATUS_W;
        Area.Y = 0;
        // A 3-pixel gap follows every eighth column, so with the first column at 63 the ninth
        // starts at 63 + 8 * 15 + 3 = 186.
        if ((i + 1) % 8 == 0)
          Area.X += OPENING_W; 
      }
    }
    #endregion

    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          // Disposing components also disposes imageList1, which InitializeComponent created
          // inside that container.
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
