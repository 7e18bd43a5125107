/*
 * Tool window that lists a fixed set of module drawing objects, one per row of ITEM_HEIGHT pixels,
 * lets the user scroll through them with arrow panels above and below the list, and starts a
 * drag-and-drop of a clone of the clicked module. m_nTop, the index of the module in the first
 * visible row, is shared by the layout handler, the arrow click handlers, painting and
 * hit-testing, so all of them must keep it in range together. SetControl must be called before the
 * form is first shown, because the Shown handler places the window relative to that control. A
 * close by the user only hides the window and sets a flag that IsUserClosed reports; showing the
 * window again clears it.
 */
namespace SX2000System
{

using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

/// <summary>
/// Palette of the modules (SX-200RM and the D-series) that can be dragged into the module
/// slots of the input unit grids of SysConf.
/// </summary>
public class ModuleBox : System.Windows.Forms.Form
{
	private System.Windows.Forms.Panel panel1;
	private System.Windows.Forms.Panel panelBottom;
	private System.Windows.Forms.Panel panelTop;
	private System.Windows.Forms.ImageList imageList1;
	private System.ComponentModel.IContainer components;

	public ModuleBox()
	{
		InitializeComponent();

		m_bUserClosed = false;
		m_nTop = 0;

		// The list order is the display order: row r of the panel shows m_ModuleList[r + m_nTop],
		// and MouseDown maps clicks back with the same sum.
		m_ModuleList = new ArrayList();
		m_ModuleList.Add( new SX2000Data.SX200RMDraw() );
		m_ModuleList.Add( new SX2000Data.D921FDraw() );
		m_ModuleList.Add( new SX2000Data.D921EDraw() );
		m_ModuleList.Add( new SX2000Data.D922FDraw() );
		m_ModuleList.Add( new SX2000Data.D922EDraw() );
		m_ModuleList.Add( new SX2000Data.D936RDraw() );
	}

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

	#region Windows Form Designer generated code
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleBox));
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

		// ModuleBox
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.BackColor = System.Drawing.Color.White;
		this.ClientSize = new System.Drawing.Size(200, 150);
		this.Controls.Add(this.panel1);
		this.Controls.Add(this.panelBottom);
		this.Controls.Add(this.panelTop);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
		this.Name = "ModuleBox";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Module Box";
		this.Shown += new System.EventHandler(this.ModuleBox_Shown);
		this.Layout += new System.Windows.Forms.LayoutEventHandler(this.ModuleBox_Layout);
		this.VisibleChanged += new System.EventHandler(this.ModuleBox_VisibleChanged);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ModuleBox_FormClosing);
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

	public event StartModuleDragEventHandler StartDrag;
	public event EndModuleDragEventHandler EndDrag;

	protected void OnEndDrag()
	{
		if( EndDrag != null )
		{
			EndDrag( this );
		}
	}

	/// <summary>
	/// Only a close requested by the user is cancelled and turned into hiding, so the form stays
	/// alive for reuse; closes for other reasons go ahead.
	/// </summary>
	private void ModuleBox_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		if ( e.CloseReason == CloseReason.UserClosing )
		{
			e.Cancel = true;

			this.Visible = false;
			m_bUserClosed = true;
		}
	}

	private void ModuleBox_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
	{
		// Total module height is compared with the whole client height, counting the arrow panels
		// when visible because they take their height out of panel1. Example: 6 modules give 300
		// px; with a 150 px client that is too much, so the arrows appear and panel1 gets 150 - 32
		// = 118 px.
		int nModuleHeight = m_ModuleList.Count * ITEM_HEIGHT;
		int nBoxHeight = panel1.Height;


		if ( panelTop.Visible )
		{
			nBoxHeight += panelTop.Height;
		}

		if ( panelBottom.Visible )
		{
			nBoxHeight += panelBottom.Height;
		}

		if ( nModuleHeight > nBoxHeight )
		{
			panelTop.Visible = true;
			panelBottom.Visible = true;

			// Only whole rows count as visible.
			int nViewNum = panel1.Height / ITEM_HEIGHT;
			// After a resize the top is pulled back so no empty rows show below the last module.
			// Example: 6 modules, m_nTop 5 and a 118 px panel giving 2 rows: 1 < 2, so m_nTop
			// becomes 4.
			if ( ( m_ModuleList.Count - m_nTop ) < nViewNum )
			{
				if ( m_ModuleList.Count > nViewNum )
				{
					m_nTop = m_ModuleList.Count - nViewNum;
				} else
				{
					m_nTop = 0;
				}

				panel1.Refresh();
			}

			// Images are taken by position in imageList1: 0 up, 1 up disabled, 2 down, 3 down
			// disabled, as their key names show.
			if ( m_nTop == 0 )
			{
				panelTop.Enabled = false;
				panelTop.BackgroundImage = imageList1.Images[1];
				panelBottom.Enabled = true;
				panelBottom.BackgroundImage = imageList1.Images[2];
			} else
			{
				// If the rows from the top onward are shorter than the panel, the last module is
				// already in view and only the up arrow stays active.
				int nShowHeight = (m_ModuleList.Count - m_nTop) * ITEM_HEIGHT;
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
			// Everything fits, so scrolling is reset and the arrow panels are hidden; the panel
			// repaints only when they were visible before.
			m_nTop = 0;

			if ( (panelTop.Visible) || (panelBottom.Visible) )
			{
				panelTop.Visible = false;
				panelBottom.Visible = false;
				panel1.Refresh();
			}
		}

		// The caption is taken from the current language on every layout pass.
		this.Text = SX2000Data.Language.Current.SysConf.ModuleBox.Text;
	}

	private void panelTop_Click(object sender, System.EventArgs e)
	{
		// Also wired to double click; each call moves the view up by one row at most and disables
		// the up arrow on reaching the first module.
		int nTop = m_nTop;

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

			panel1.Refresh();
		}
	}

	private void panelBottom_Click(object sender, System.EventArgs e)
	{
		int nViewNum = panel1.Height / ITEM_HEIGHT;
		// The top may move down until the last module reaches the last whole row.
		int nMaxTop = m_ModuleList.Count - nViewNum;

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

			panel1.Refresh();
		}
	}

	/// <summary>
	/// Drawing starts at m_nTop and stops after the first row whose bottom passes the panel height,
	/// so a partly visible last row is still drawn. Each image is centred in its row: an image 30
	/// px high gets nCenter = (50 - 30) / 2 = 10.
	/// </summary>
	private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
	{
		Size showSize = panel1.Size;
		Point drawPoint = new Point( 2, 0 );

		int nIndex = m_nTop;
		if ( nIndex < m_ModuleList.Count )
		{
			do {
				SX2000Data.IModuleDraw moduleDrawObject = m_ModuleList[nIndex] as SX2000Data.IModuleDraw;

				Size imageSize = moduleDrawObject.GetImageSize( SX2000Data.DrawMode.List );
				int nCenter = (ITEM_HEIGHT - imageSize.Height) / 2;
				Point moduleDrawPos = new Point( drawPoint.X, drawPoint.Y + nCenter );
				moduleDrawObject.Location = moduleDrawPos;
				moduleDrawObject.Draw( e.Graphics, SX2000Data.DrawMode.List );

				drawPoint.Y += ITEM_HEIGHT;

				e.Graphics.DrawLine( Pens.Black, 0, drawPoint.Y, showSize.Width, drawPoint.Y );

				if ( drawPoint.Y > showSize.Height )
				{
					break;
				}
			} while (++nIndex < m_ModuleList.Count);
		}
	}

	private void panel1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		Point clickPoint = e.Location;

		// Example: a click at Y = 75 with m_nTop 2 gives row 1, so index 3; clicks below the last
		// module are ignored.
		int nIndex = (clickPoint.Y / ITEM_HEIGHT) + m_nTop;
		if ( nIndex < m_ModuleList.Count )
		{
			SX2000Data.IModuleDraw moduleDrawObject = m_ModuleList[nIndex] as SX2000Data.IModuleDraw;
			// A clone is dragged, because the grid keeps the dropped object in its slot.
			moduleDrawObject = moduleDrawObject.Clone();
			if ( StartDrag != null )
			{
				StartDrag( this, moduleDrawObject.Code );
			}

			DataObject dataObject = new DataObject();
			// The format name must match the one DragOver checks, and the one drop targets read
			// the object under.
			dataObject.SetData( "SX2000Data.IModuleDraw", false, moduleDrawObject );

			// DoDragDrop returns only when the drag ends, so OnEndDrag is raised after the drop or
			// cancel.
			this.DoDragDrop( dataObject, DragDropEffects.Move );

			OnEndDrag();
		}
	}

	private void panel1_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
	{
		string[] format = e.Data.GetFormats();

		for ( int nIndex = 0; nIndex < format.Length; nIndex++ )
		{
			// Only data carrying the module format may be moved over the palette; any other data
			// keeps the effect the event arrived with.
			if ( format[nIndex].CompareTo( "SX2000Data.IModuleDraw" ) == 0 )
			{
				e.Effect = DragDropEffects.Move;
			}
		}
	}

	private void ModuleBox_VisibleChanged(object sender, System.EventArgs e)
	{
		if ( this.Visible == true )
		{
			m_bUserClosed = false;
		}
	}

	private void ModuleBox_Shown(object sender, System.EventArgs e)
	{
		// SetControl must be called before the form is shown; the window opens at the left edge of
		// that control, below the RM box and the unit box.
		Point offsetPoint = new Point( 0, 310 );
		Point locationPoint = m_Control.PointToScreen( offsetPoint );
		this.Location = locationPoint;

		int nModuleHeight = m_ModuleList.Count * ITEM_HEIGHT;
		// The window is sized to fit every module without scrolling; the client area is set, since
		// the caption bar and the borders together are taller than CaptionHeight.
		this.ClientSize = new Size( this.ClientSize.Width, nModuleHeight );

		this.PerformLayout();
	}

	/// <summary>
	/// Row height used by layout, scrolling, painting and hit-testing alike; changing it changes
	/// all four.
	/// </summary>
	private static int ITEM_HEIGHT = 50;
	private int m_nTop;
	private System.Collections.ArrayList m_ModuleList;
	private bool m_bUserClosed;
	private System.Windows.Forms.Control m_Control;
}

}
