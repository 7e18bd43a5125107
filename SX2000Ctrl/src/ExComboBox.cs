/*
 * Combo box set up as a drop-down list whose items it draws itself, placing each item's text left,
 * centred or right per TextAlignment. It owns a PopupGuide and forwards TopText, BottomText and
 * GradientColor straight to it. The guide starts hidden, is hidden again when the list closes, and
 * receives every font change. When UseMouseWheel is false, WndProc passes message 522 to the
 * parent window instead of handling it in the combo box.
 */
namespace SX2000Ctrl
{
  using System;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;
  using System.ComponentModel;
  using System.Drawing;

  public partial class ExComboBox : System.Windows.Forms.ComboBox
  {
    // 定数
    private static uint WM_SHOWGUIDE = 1125u;

    /// <summary> 
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.Container components = null;

    private PopupGuide m_Guide;
    private bool m_bGuide;
    private HorizontalAlignment m_TextAlignment;
    private bool m_bUseMouseWheel;

    public ExComboBox()
    {
      this.InitializeComponent();

      this.m_Guide = new PopupGuide();
      this.m_Guide.Hide();

      // These defaults match the DefaultValue attributes on TopText and BottomText, so the
      // designer does not write them out unless they are changed.
      this.m_Guide.TopText = "高";
      this.m_Guide.BottomText = "低";
      this.m_bGuide = false;
      this.m_TextAlignment = HorizontalAlignment.Left;
      // Both modes are forced here and in InitializeComponent; the designer code of the screens
      // sets the same values again through the properties below.
      base.DrawMode = DrawMode.OwnerDrawFixed;
      base.DropDownStyle = ComboBoxStyle.DropDownList;
      this.m_Guide.Parent = this.FindForm();
      this.m_bUseMouseWheel = true;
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
      base.DrawMode = DrawMode.OwnerDrawFixed;
      base.DropDownStyle = ComboBoxStyle.DropDownList;
      // 
      // ExComboBox
      // 
      this.DrawItem += new DrawItemEventHandler(ExComboBox_DrawItem);
      this.DropDownClosed += new EventHandler(ExComboBox_DropDownClosed);
      this.ResumeLayout(false);
    }
    #endregion

    [DefaultValue(false)]
    [Category("ExComboBox")]
    [Browsable(true)]
    public bool GuideVisible
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return this.m_bGuide;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        this.m_bGuide = value;
      }
    }

    [DefaultValue("高")]
    [Category("ExComboBox")]
    [Browsable(true)]
    public string TopText
    {
      get
      {
        return this.m_Guide.TopText;
      }
      set
      {
        this.m_Guide.TopText = value;
      }
    }

    [Category("ExComboBox")]
    [DefaultValue("低")]
    [Browsable(true)]
    public string BottomText
    {
      get
      {
        return this.m_Guide.BottomText;
      }
      set
      {
        this.m_Guide.BottomText = value;
      }
    }

    [Category("ExComboBox")]
    [Browsable(true)]
    public Color GradientColor
    {
      get
      {
        return this.m_Guide.GradientColor;
      }
      set
      {
        this.m_Guide.GradientColor = value;
      }
    }

    /// <summary>
    /// ExComboBox_DrawItem reads this for each item. Setting it does not repaint, so the new
    /// alignment shows at the next redraw.
    /// </summary>
    [Browsable(true)]
    [DefaultValue(HorizontalAlignment.Left)]
    [Category("ExComboBox")]
    public HorizontalAlignment TextAlignment
    {
      get
      {
        return this.m_TextAlignment;
      }
      set
      {
        this.m_TextAlignment = value;
      }
    }

    /// <summary>
    /// Hidden from the designer; OwnerDrawFixed, which ExComboBox_DrawItem needs.
    /// </summary>
    [DefaultValue(DrawMode.OwnerDrawFixed)]
    [Browsable(false)]
    public new DrawMode DrawMode
    {
        get
        {
            return base.DrawMode;
        }
        set
        {
            // Any mode reaches the base. In Normal mode the base draws items itself and raises no
            // DrawItem, so TextAlignment stops having any effect.
            base.DrawMode = value;
        }
    }

    [DefaultValue(ComboBoxStyle.DropDownList)]
    [Browsable(false)]
    public new ComboBoxStyle DropDownStyle
    {
        get
        {
            return base.DropDownStyle;
        }
        set
        {
            base.DropDownStyle = value;
        }
    }

    [Browsable(true)]
    [DefaultValue(true)]
    public bool UseMouseWheel
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return this.m_bUseMouseWheel;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        this.m_bUseMouseWheel = value;
      }
    }

    protected override void WndProc(ref Message m)
    {
      // With the wheel disabled, message 522 never reaches base.WndProc. It is re-sent to the
      // parent with the same number and arguments, or dropped when there is no parent.
      if (m.Msg == 522 && !this.m_bUseMouseWheel)
      {
        if (this.Parent != null)
        {
          // The low 32 bits of each pointer-sized argument are taken.
          int lParam = unchecked((int) m.LParam.ToInt64());
          int wParam = unchecked((int) m.WParam.ToInt64());
          int parentHandle = unchecked((int) this.Parent.Handle.ToInt64());
          User32.SendMessage(parentHandle, (uint) m.Msg, (uint) wParam, lParam);
        }
      }
      else
        base.WndProc(ref m);
    }

    // EVENTS --------

    /// <summary>
    /// Owner draw: the item text placed by TextAlignment, in the selection colours when
    /// selected.
    /// </summary>
    private void ExComboBox_DrawItem(object sender, DrawItemEventArgs e)
    {
      // This runs even for index -1, which is raised for the closed box with no selection, so that
      // area is still cleared.
      e.DrawBackground();
      if (e.Index >= 0 && e.Index < this.Items.Count)
      {
        // Left needs no flag because TextFormatFlags.Left is zero. EndEllipsis shortens text that
        // does not fit e.Bounds.
        TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis;
        if (this.m_TextAlignment == HorizontalAlignment.Center)
          flags |= TextFormatFlags.HorizontalCenter;
        else if (this.m_TextAlignment == HorizontalAlignment.Right)
          flags |= TextFormatFlags.Right;
        // e.ForeColor already gives the highlight text colour for a selected item; a disabled box
        // uses GrayText instead.
        Color foreColor = this.Enabled ? e.ForeColor : SystemColors.GrayText;
        // GetItemText applies DisplayMember and formatting, so bound objects show the same text
        // the base control would.
        TextRenderer.DrawText(e.Graphics, this.GetItemText(this.Items[e.Index]), e.Font, e.Bounds, foreColor, flags);
      }
      e.DrawFocusRectangle();
    }

    private void ExComboBox_DropDownClosed(object sender, EventArgs e)
    {
      if (!this.m_Guide.Visible)
        return;
      this.m_Guide.Hide();
    }

    protected override void OnFontChanged(EventArgs e)
    {
      // This override can run while the base constructor is still executing, before m_Guide
      // exists, hence the null check. base.OnFontChanged is called first.
      base.OnFontChanged(e);
      if (this.m_Guide == null)
        return;
      // The guide's GetWidth and Paint both measure with its own Font, which this keeps equal to
      // the combo box's Font.
      this.m_Guide.Font = this.Font;
    }

    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          // base.Dispose(true) sits in finally so that it runs even if disposing the container
          // throws.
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
