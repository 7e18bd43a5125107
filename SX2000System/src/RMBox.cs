/*
 * Shows a small tool window that lists unit drawing objects, one per ITEM_HEIGHT pixel row, and
 * lets the user drag a clone of any row's unit out of it. m_nTop, the index of the first visible
 * row, is shared by layout, the two arrow panels' click handlers, painting and hit testing. When
 * the rows don't fit, layout shows the arrow panels and clamps m_nTop, and each arrow click moves
 * it by one and repaints. A user close hides the form instead of destroying it, and showing it
 * again clears that flag.
 */
namespace SX2000System
{

using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

/// <summary>
/// RMBoxCtrlの概要の説明です。
/// </summary>
public class RMBox : System.Windows.Forms.Form
{
	private System.Windows.Forms.Panel panel1;
	private System.Windows.Forms.Panel panelBottom;
	private System.Windows.Forms.Panel panelTop;
	private System.Windows.Forms.ImageList imageList1;
	private System.ComponentModel.IContainer components;

	public RMBox()
	{
		InitializeComponent();

		m_bUserClosed = false;
		m_nTop = 0;

		// The order of adding here is the order of the rows from top to bottom.
		m_UnitList = new ArrayList();
		m_UnitList.Add( new SX2000Data.RM200SADraw() );
		m_UnitList.Add( new SX2000Data.RM200SFDraw() );
		m_UnitList.Add( new SX2000Data.RM200SDraw() );
	}

	/// <summary>
	/// 使ĂBꂽ\[Xꂷׂĉ俔J
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );

	}

	#region Windows Form fICiŐ蓮RͼwꂽR[h
	/// <summary>
	/// fUC@[}̃TݗŎgpĂ܂B
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RMBox));
		this.panel1 = new System.Windows.Forms.Panel();
		this.panelBottom = new System.Windows.Forms.Panel();
		this.panelTop = new System.Windows.Forms.Panel();
		this.imageList1 = new System.Windows.Forms.ImageList(this.components);
		this.SuspendLayout();

		// panel1
		this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panel1.Location = new System.Drawing.Point(0, 16);
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(152, 118);
		this.panel1.TabIndex = 8;
		this.panel1.DragOver += new System.Windows.Forms.DragEventHandler(this.panel1_DragOver);
		this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
		this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);

		// panelBottom
		this.panelBottom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelBottom.BackgroundImage")));
		this.panelBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
		this.panelBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.panelBottom.Location = new System.Drawing.Point(0, 134);
		this.panelBottom.Name = "panelBottom";
		this.panelBottom.Size = new System.Drawing.Size(152, 16);
		this.panelBottom.TabIndex = 10;
		this.panelBottom.DoubleClick += new System.EventHandler(this.panelBottom_Click);
		this.panelBottom.Click += new System.EventHandler(this.panelBottom_Click);

		// panelTop
		this.panelTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelTop.BackgroundImage")));
		this.panelTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
		this.panelTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
		this.panelTop.Location = new System.Drawing.Point(0, 0);
		this.panelTop.Name = "panelTop";
		this.panelTop.Size = new System.Drawing.Size(152, 16);
		this.panelTop.TabIndex = 9;
		this.panelTop.DoubleClick += new System.EventHandler(this.panelTop_Click);
		this.panelTop.Click += new System.EventHandler(this.panelTop_Click);

		// imageList1
		this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
		this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
		this.imageList1.Images.SetKeyName(0, "UpArrow.bmp");
		this.imageList1.Images.SetKeyName(1, "UpArrowDisable.bmp");
		this.imageList1.Images.SetKeyName(2, "DownArrow.bmp");
		this.imageList1.Images.SetKeyName(3, "DownArrowDisable.bmp");

		// RMBox
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.BackColor = System.Drawing.Color.White;
		this.ClientSize = new System.Drawing.Size(152, 150);
		this.Controls.Add(this.panel1);
		this.Controls.Add(this.panelBottom);
		this.Controls.Add(this.panelTop);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
		this.Name = "RMBox";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "RM Box";
		this.Shown += new System.EventHandler(this.RMBox_Shown);
		this.Layout += new System.Windows.Forms.LayoutEventHandler(this.RMBox_Layout);
		this.VisibleChanged += new System.EventHandler(this.RMBox_VisibleChanged);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RMBox_FormClosing);
		this.ResumeLayout(false);

	}
	#endregion

	public bool IsUserClosed()
	{
		return m_bUserClosed;
	}

	public void SetControl( Control control )
	{
		m_Control = control;
	}

	public event StartUnitDragEventHandler StartDrag;
	public event EndUnitDragEventHandler EndDrag;

	protected void OnEndDrag()
	{
		if( EndDrag != null )
		{
			EndDrag( this );
		}
	}

	private void RMBox_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		// Only a close by the user is turned into hiding; other close reasons let the form close.
		if ( e.CloseReason == CloseReason.UserClosing )
		{
			e.Cancel = true;

			this.Visible = false;
			m_bUserClosed = true;
		}
	}

	private void RMBox_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
	{
		// panel1 fills whatever the visible arrow panels leave, so adding their heights gives the
		// whole client height. Example: 3 units need 150; a client height of 120 is too short, so
		// the arrows appear.
		int nUnitHeight = m_UnitList.Count * ITEM_HEIGHT;
		int nBoxHeight = panel1.Height;

		// t䗦

		if ( panelTop.Visible )
		{
			nBoxHeight += panelTop.Height;
		}

		if ( panelBottom.Visible )
		{
			nBoxHeight += panelBottom.Height;
		}

		if ( nUnitHeight > nBoxHeight )
		{
			// ؂ĕ\
			panelTop.Visible = true;
			panelBottom.Visible = true;

			// Integer division counts only whole rows. Example: panel1 height 118 gives 2; with 3
			// units and m_nTop 2 only 1 row remains, so m_nTop becomes 3 - 2 = 1.
			int nViewNum = panel1.Height / ITEM_HEIGHT;
			if ( ( m_UnitList.Count - m_nTop ) < nViewNum )
			{
				// \
				if ( m_UnitList.Count > nViewNum )
				{
					m_nTop = m_UnitList.Count - nViewNum;
				} else
				{
					m_nTop = 0;
				}

				// ĕ`挷ւ`F
				panel1.Refresh();
			}

			// imageList1 indices: 0 up, 1 up disabled, 2 down, 3 down disabled.
			if ( m_nTop == 0 )
			{
				panelTop.Enabled = false;
				panelTop.BackgroundImage = imageList1.Images[1];
				panelBottom.Enabled = true;
				panelBottom.BackgroundImage = imageList1.Images[2];
			} else
			{
				int nShowHeight = (m_UnitList.Count - m_nTop) * ITEM_HEIGHT;
				// panel1 being taller than the rows left from m_nTop means the last row is in
				// view, so only scrolling up is allowed.
				if ( panel1.Height > nShowHeight )
				{
					panelTop.Enabled = true;
					panelTop.BackgroundImage = imageList1.Images[0];
					panelBottom.Enabled = false;
					panelBottom.BackgroundImage = imageList1.Images[3];
				} else
				{
					panelTop.Enabled = true;
					panelTop.BackgroundImage = imageList1.Images[0];
					panelBottom.Enabled = true;
					panelBottom.BackgroundImage = imageList1.Images[2];
				}
			}
		} else
		{
			// \
			m_nTop = 0;

			// Hiding and repainting only when an arrow was showing avoids a repaint on every
			// layout.
			if ( (panelTop.Visible) || (panelBottom.Visible) )
			{
				panelTop.Visible = false;
				panelBottom.Visible = false;
				// ĕ`挷ւ`F
				panel1.Refresh();
			}
		}

		// The title is reassigned on each layout.
		this.Text = BoxTitle;
	}

	private void panelTop_Click(object sender, System.EventArgs e)
	{
		int nTop = m_nTop;

		// At the first row a click does nothing.
		if ( nTop > 0 )
		{
			int nNewTop = nTop - 1;
			m_nTop = nNewTop;
			if ( nNewTop == 0 )
			{
				panelTop.Enabled = false;
				panelTop.BackgroundImage = imageList1.Images[1];
			}
			panelBottom.Enabled = true;
			panelBottom.BackgroundImage = imageList1.Images[2];

			// ĕ`挷ւ`F
			panel1.Refresh();
		}
	}

	private void panelBottom_Click(object sender, System.EventArgs e)
	{
		int nViewNum = panel1.Height / ITEM_HEIGHT;
		// Example: 3 units with 2 whole rows in view give nMaxTop 1, so the list scrolls down at
		// most one step.
		int nMaxTop = m_UnitList.Count - nViewNum;

		int nTop = m_nTop;

		if ( nTop < nMaxTop )
		{
			int nNewTop = nTop + 1;
			m_nTop = nNewTop;
			if ( nNewTop >= nMaxTop )
			{
				panelBottom.Enabled = false;
				panelBottom.BackgroundImage = imageList1.Images[3];
			}
			panelTop.Enabled = true;
			panelTop.BackgroundImage = imageList1.Images[0];

			// ĕ`挷ւ`F
			panel1.Refresh();
		}
	}

	private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
	{
		Size showSize = panel1.Size;
		Point drawPoint = new Point( 2, 0 );

		int nIndex = m_nTop;
		if ( nIndex < m_UnitList.Count )
		{
			do {
				SX2000Data.IUnitDraw unitDrawObject = m_UnitList[nIndex] as SX2000Data.IUnitDraw;

				Size imageSize = unitDrawObject.ImageSize;
				// Centres the unit image in its row; an image 30 high is drawn 10 below the row
				// top.
				int nCenter = (ITEM_HEIGHT - imageSize.Height) / 2;
				Point unitDrawPos = new Point( drawPoint.X, drawPoint.Y + nCenter );
				unitDrawObject.Location = unitDrawPos;
				unitDrawObject.Draw( e.Graphics, SX2000Data.DrawMode.Normal );

				drawPoint.Y += ITEM_HEIGHT;

				e.Graphics.DrawLine( Pens.Black, 0, drawPoint.Y, showSize.Width, drawPoint.Y );

				// Drawing stops after the first row whose bottom passes the panel, so a partly
				// visible last row is still drawn.
				if ( drawPoint.Y > showSize.Height )
				{
					break;
				}
			} while (++nIndex < m_UnitList.Count);
		}
	}

	private void panel1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		Point clickPoint = e.Location;

		// Example: a click at Y 70 with m_nTop 1 hits row 70 / 50 + 1 = 2.
		int nIndex = (clickPoint.Y / ITEM_HEIGHT) + m_nTop;
		if ( nIndex < m_UnitList.Count )
		{
			SX2000Data.IUnitDraw unitDrawObject = m_UnitList[nIndex] as SX2000Data.IUnitDraw;
			// The clone, not the list's entry, is reported to StartDrag and put in the drag data.
			unitDrawObject = unitDrawObject.Clone();
			if ( StartDrag != null )
			{
				StartDrag( this, unitDrawObject.Code );
			}

			DataObject dataObject = new DataObject();
			dataObject.SetData( "SX2000Data.IUnitDraw", false, unitDrawObject );

			// hbOĂƎnhޖA
			this.DoDragDrop( dataObject, DragDropEffects.Move );

			// DoDragDrop returns only when the drag ends, so EndDrag is raised after the drop or
			// cancel.
			OnEndDrag();
		}
	}

	private void panel1_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
	{
		string[] format = e.Data.GetFormats();

		for ( int nIndex = 0; nIndex < format.Length; nIndex++ )
		{
			// The effect is set only when the data carries this format name; otherwise the drag
			// shows no drop.
			if ( format[nIndex].CompareTo( "SX2000Data.IUnitDraw" ) == 0 )
			{
				e.Effect = DragDropEffects.Move;
			}
		}
	}

	private void RMBox_VisibleChanged(object sender, System.EventArgs e)
	{
		if ( this.Visible == true )
		{
			m_bUserClosed = false;
		}
	}

	private void RMBox_Shown(object sender, System.EventArgs e)
	{
		Point offsetPoint = m_ShowOffset;
		// SetControl must be called before the form is shown; the window opens at m_ShowOffset from
		// that control's top left corner on screen.
		Point locationPoint = m_Control.PointToScreen( offsetPoint );
		this.Location = locationPoint;

		int nUnitHeight = m_UnitList.Count * ITEM_HEIGHT;
		// The window is sized to fit every unit without scrolling; the client area is set, since
		// the caption bar and the borders together are taller than CaptionHeight.
		this.ClientSize = new Size( this.ClientSize.Width, nUnitHeight );

		// Forces a layout with the new size so the arrow panels and the title are updated.
		this.PerformLayout();
	}

	// Where the window opens, relative to the top left corner of the control given to SetControl.
	protected Point m_ShowOffset = new Point( 0, 0 );

	// The window title; read on every layout, so a change of language shows.
	protected virtual string BoxTitle
	{
		get { return SX2000Data.Language.Current.SysConf.RMBox.Text; }
	}

	/// <summary>
	/// Row height in pixels, used alike by layout, painting and click hit testing.
	/// </summary>
	private static int ITEM_HEIGHT = 50;
	private int m_nTop;
	protected System.Collections.ArrayList m_UnitList;
	private bool m_bUserClosed;
	private System.Windows.Forms.Control m_Control;
}

}
