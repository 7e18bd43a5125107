/*
 * A Windows Forms page that shows the system layout as a diagram. A management-unit picture sits
 * at the top, with a column of input grids hanging to its left and a column of output grids to its
 * right. The constructor builds one grid for every possible unit and three floating tool windows
 * whose drag events are passed on to the grids in use. LoadConfData reads the current
 * configuration and sets the two count selectors, which grids are visible and where they sit. It
 * runs on each show and after each count change, and m_bNotUpdate keeps the selector handlers
 * quiet while code changes the selection. panel1_Paint draws the connecting lines from the grid
 * positions. Clicks on the picture or on any grid reach listeners through ShowUnitProperty.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using SX2000Data;

namespace SX2000System
{
	/// <summary>
	/// SysConf の概要の説明です。
	/// </summary>
	public class SysConf : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Raised with this control as sender, plus a unit kind and a number: (SM, 0) from a left
        /// click on the management-unit picture, or the kind and number passed on from a grid.
        /// </summary>
        [Browsable(true)]
        [Category("ShowUnitProperty")]
        public event ShowUnitPropertyEventHandler ShowUnitProperty;

        /// <summary>
        /// Scrolling host for the diagram; the input and output grids are added to its controls as
        /// well as the designer controls.
        /// </summary>
        private SX2000Ctrl.ExPanel panel1;
        private SX2000Ctrl.ExComboBox ecmbAudioOutput;
        private System.Windows.Forms.Label lblAO;
        private SX2000Ctrl.ExComboBox ecmbAudioInput;
        private System.Windows.Forms.Label lblAI;
        private System.Windows.Forms.Label lblSM;
        private System.Windows.Forms.PictureBox pbSX2000SM;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Moved by LoadConfData to just below the lowest visible grid, so the scroll range covers
        /// the whole diagram.
        /// </summary>
        private System.Windows.Forms.Label lblMargin;
        /// <summary>
        /// Kept at the top of the panel so ToTop can scroll it into view.
        /// </summary>
        private System.Windows.Forms.Label lblTop;
        /// <summary> 必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Floating tool windows shown with the parent form as owner; their drag events are passed
        /// on to the grids in use.
        /// </summary>
        private ModuleBox m_ModuleBox;
        private UnitBox m_UnitBox;
        private RMBox m_RMBox;
        private int m_TipModuleNo;
        private TipWin m_Tip;
        private bool m_bVisibleChangeAfter;
        /// <summary>
        /// While true, both count-selector handlers return at once; it is set around code that
        /// changes SelectedIndex.
        /// </summary>
        private bool m_bNotUpdate;
        /// <summary>
        /// Length AI_MAX; index i holds the grid whose Number is i.
        /// </summary>
        private AIDrawGrid[] m_AIGrid;
        private AODrawGrid[] m_AOGrid;

		/// <summary>
		/// Needs CurrentDatas.SM.Config and the current language at construction, because
		/// LoadConfData and SetLang both run before the constructor returns.
		/// </summary>
		public SysConf()
		{
			// この呼び出しは、Windows.Forms コンポーネント デザイナで必要です。
			InitializeComponent();
            // These positions replace the designer positions so the diagram sits at the left of
            // the wide scrolling panel; the grid layout below reads pbSX2000SM and the combo
            // boxes, so they must be placed first.
            SuspendLayout();
            panel1.Size = new System.Drawing.Size(1016, 2000);
            ecmbAudioOutput.Location = new System.Drawing.Point(636, 68);
            lblAO.Location = new System.Drawing.Point(515, 71);
            ecmbAudioInput.Location = new System.Drawing.Point(377, 68);
            lblAI.Location = new System.Drawing.Point(255, 71);
            lblSM.Location = new System.Drawing.Point(361, 13);
            pbSX2000SM.Location = new System.Drawing.Point(363, 30);
            lblTop.Location = new System.Drawing.Point(361, 0);
            ResumeLayout(false);

			// One grid is created per possible unit up front; LoadConfData only shows, hides and
			// repositions them, so indexes in these arrays match unit numbers.
			m_AIGrid = new AIDrawGrid[SX2000DEF.AI_MAX];
			m_AOGrid = new AODrawGrid[SX2000DEF.AO_MAX];
			Point pt;

			// AI
			int i;
			// The input grids hang left of the management unit's centre and stack downward with a
			// 20 px gap; each grid's right edge sits 40 px left of centre (at centre 363 + 231/2 =
			// 478, so the edge sits at 438).
			pt = pbSX2000SM.Location;
			System.Drawing.Point pp = new System.Drawing.Point(
				pt.X + pbSX2000SM.Width / 2 - 40, 
				ecmbAudioInput.Bottom + 10
				);

			for (i = 0; i < SX2000DEF.AI_MAX; i++)
			{
				m_AIGrid[i] = new AIDrawGrid();
				// The grid's X is the column edge minus its own width, so every input grid is
				// right-aligned against that edge.
				System.Drawing.Point r = new System.Drawing.Point(
					pp.X - m_AIGrid[i].Width, 
					pp.Y
					);
				m_AIGrid[i].Location = r;
                // Number is zero-based and matches the array index, so grid 0 is the first unit.
                m_AIGrid[i].Number = i;
                // Grid clicks go through Grid_ShowUnitProperty, which re-raises them with this
                // control as sender.
                m_AIGrid[i].ShowUnitProperty += new ShowUnitPropertyEventHandler(Grid_ShowUnitProperty);
				panel1.Controls.Add(m_AIGrid[i]);
				// Each grid takes its own height plus a 20 px gap: if the first grid starts at 98
				// and is 100 px tall, the second starts at 218.
				pp.Y += m_AIGrid[i].Height + 20;
			}

			// AO
			Point pt2 = pbSX2000SM.Location;
			// The output grids start 40 px right of the management unit's centre, mirroring the
			// input column, and stack with the same 20 px gap.
			System.Drawing.Point pp2 = new System.Drawing.Point(
				pt2.X + pbSX2000SM.Width / 2 + 40, ecmbAudioOutput.Bottom + 10
				);

			// The output column's left edge is at 478 + 40 = 518, and each grid's X is that edge
			// with no width offset, so output grids are left-aligned.
			for (i = 0; i < SX2000DEF.AO_MAX; i++)
			{
				m_AOGrid[i] = new AODrawGrid();
				System.Drawing.Point r = new System.Drawing.Point(
					pp2.X, pp2.Y
					);
				m_AOGrid[i].Location = r;
                m_AOGrid[i].Number = i;
                m_AOGrid[i].ShowUnitProperty += new ShowUnitPropertyEventHandler(Grid_ShowUnitProperty);
				panel1.Controls.Add(m_AOGrid[i]);
				pp2.Y += m_AOGrid[i].Height + 20;
			}


            // Keeps the combo box SelectedIndexChanged handlers from writing to the configuration
            // or asking for confirmation while the constructor sets the initial selections.
            m_bNotUpdate = true;
			m_ModuleBox = new ModuleBox();
            m_ModuleBox.Visible = false;
            // Module drags only reach input grids (see Module_StartDrag).
            m_ModuleBox.StartDrag +=new StartModuleDragEventHandler(Module_StartDrag);
            m_ModuleBox.EndDrag += new EndModuleDragEventHandler(Module_EndDrag);
            m_UnitBox = new UnitBox();
            m_UnitBox.Visible = false;
            m_UnitBox.StartDrag += new StartUnitDragEventHandler(Unit_StartDrag);
            m_UnitBox.EndDrag += new EndUnitDragEventHandler(Unit_EndDrag);
            m_RMBox = new RMBox();
            m_RMBox.Visible = false;
            // The remote box shares the unit drag handlers, so its drags reach both columns.
            m_RMBox.StartDrag += new StartUnitDragEventHandler(Unit_StartDrag);
            m_RMBox.EndDrag += new EndUnitDragEventHandler(Unit_EndDrag);

            // Gives each tool window a reference to this page.
            m_ModuleBox.SetControl(this);
            m_UnitBox.SetControl(this);
            m_RMBox.SetControl(this);

            // The input selector keeps its designer items; index 0 means one unit, and
            // m_bNotUpdate makes the handler return here.
            ecmbAudioInput.SelectedIndex = 0;

			// AO
			ecmbAudioOutput.Items.Clear();
			// The output count list is rebuilt from AO_MAX, so the designer items are replaced;
			// SelectedIndex 0 stands for one unit.
			for (i = 0; i < SX2000DEF.AO_MAX; i++)
			{
				// Item text is i + 1, so item k stands for k + 1 units; with AO_MAX 16 the list
				// reads 1 to 16.
				ecmbAudioOutput.Items.Add(string.Format("{0}", (i + 1)));
			}
			ecmbAudioOutput.SelectedIndex = 0;

			// -1 is the no-module value.
			m_TipModuleNo = -1;
			m_Tip = new TipWin();

			
			// LoadConfData clears m_bNotUpdate itself once the selectors are set.
			LoadConfData();     //コンフィグ情報で更新
			// Cleared after LoadConfData so later selection changes made by the user reach the
			// handlers.
			m_bVisibleChangeAfter = false;
			m_bNotUpdate = false;

			// OnVisibleChanged calls SetLang again on each show.
			SetLang();
		}

		/// <summary>
		/// Creates the child controls at their designer positions. The constructor then moves the
		/// diagram controls to the left and rebuilds the output count list.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SysConf));
            this.panel1 = new SX2000Ctrl.ExPanel();
            this.lblTop = new System.Windows.Forms.Label();
            this.lblMargin = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.ecmbAudioOutput = new SX2000Ctrl.ExComboBox();
            this.lblAO = new System.Windows.Forms.Label();
            this.ecmbAudioInput = new SX2000Ctrl.ExComboBox();
            this.lblAI = new System.Windows.Forms.Label();
            this.lblSM = new System.Windows.Forms.Label();
            this.pbSX2000SM = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSX2000SM)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.lblTop);
            this.panel1.Controls.Add(this.lblMargin);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.ecmbAudioOutput);
            this.panel1.Controls.Add(this.lblAO);
            this.panel1.Controls.Add(this.ecmbAudioInput);
            this.panel1.Controls.Add(this.lblAI);
            this.panel1.Controls.Add(this.lblSM);
            this.panel1.Controls.Add(this.pbSX2000SM);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(537, 268);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // lblTop
            // 
            this.lblTop.Location = new System.Drawing.Point(833, 0);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(233, 10);
            this.lblTop.TabIndex = 15;
            // 
            // lblMargin
            // 
            this.lblMargin.Location = new System.Drawing.Point(409, 185);
            this.lblMargin.Name = "lblMargin";
            this.lblMargin.Size = new System.Drawing.Size(35, 20);
            this.lblMargin.TabIndex = 14;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(222, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 13;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ecmbAudioOutput
            // 
            this.ecmbAudioOutput.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ecmbAudioOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ecmbAudioOutput.FormattingEnabled = true;
            this.ecmbAudioOutput.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ecmbAudioOutput.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16"});
            this.ecmbAudioOutput.Location = new System.Drawing.Point(1108, 65);
            this.ecmbAudioOutput.Name = "ecmbAudioOutput";
            this.ecmbAudioOutput.Size = new System.Drawing.Size(61, 20);
            this.ecmbAudioOutput.TabIndex = 5;
            this.ecmbAudioOutput.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.ecmbAudioOutput.UseMouseWheel = false;
            this.ecmbAudioOutput.SelectedIndexChanged += new System.EventHandler(this.ecmbAudioOutput_SelectedIndexChanged);
            // 
            // lblAO
            // 
            this.lblAO.Location = new System.Drawing.Point(967, 65);
            this.lblAO.Name = "lblAO";
            this.lblAO.Size = new System.Drawing.Size(141, 20);
            this.lblAO.TabIndex = 4;
            this.lblAO.Text = "Audio Output Unit  台数";
            this.lblAO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ecmbAudioInput
            // 
            this.ecmbAudioInput.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ecmbAudioInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ecmbAudioInput.FormattingEnabled = true;
            this.ecmbAudioInput.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ecmbAudioInput.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.ecmbAudioInput.Location = new System.Drawing.Point(849, 65);
            this.ecmbAudioInput.Name = "ecmbAudioInput";
            this.ecmbAudioInput.Size = new System.Drawing.Size(61, 20);
            this.ecmbAudioInput.TabIndex = 3;
            this.ecmbAudioInput.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.ecmbAudioInput.UseMouseWheel = false;
            this.ecmbAudioInput.SelectedIndexChanged += new System.EventHandler(this.ecmbAudioInput_SelectedIndexChanged);
            // 
            // lblAI
            // 
            this.lblAI.Location = new System.Drawing.Point(717, 65);
            this.lblAI.Name = "lblAI";
            this.lblAI.Size = new System.Drawing.Size(132, 20);
            this.lblAI.TabIndex = 2;
            this.lblAI.Text = "Audio Input Unit  台数";
            this.lblAI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSM
            // 
            this.lblSM.Location = new System.Drawing.Point(833, 8);
            this.lblSM.Name = "lblSM";
            this.lblSM.Size = new System.Drawing.Size(233, 20);
            this.lblSM.TabIndex = 1;
            this.lblSM.Text = "System Management Unit";
            this.lblSM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbSX2000SM
            // 
            this.pbSX2000SM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbSX2000SM.Image = ((System.Drawing.Image)(resources.GetObject("pbSX2000SM.Image")));
            this.pbSX2000SM.Location = new System.Drawing.Point(835, 30);
            this.pbSX2000SM.Name = "pbSX2000SM";
            this.pbSX2000SM.Size = new System.Drawing.Size(231, 21);
            this.pbSX2000SM.TabIndex = 12;
            this.pbSX2000SM.TabStop = false;
            this.pbSX2000SM.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbSX2000SM_MouseClick);
            // 
            // SysConf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Name = "SysConf";
            this.Size = new System.Drawing.Size(537, 268);
            this.SizeChanged += new System.EventHandler(this.SysConf_SizeChanged);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbSX2000SM)).EndInit();
            this.ResumeLayout(false);

		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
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
			// base.Dispose also releases the grids, because they were added to panel1's control
			// tree.
			base.Dispose( disposing );
		}


        #region プロパティ

        //========================
        // Port
        //========================
        public bool IsUnitBoxShow()
        {
            // Counts as shown when visible, or when hidden but not closed by the user, so it will
            // reappear when the page is shown again.
            if (m_UnitBox != null)
            {
                if (m_UnitBox.Visible)
                {
                    return true;
                }
                else if (!m_UnitBox.IsUserClosed())
                {
                    return true;
                }
            }

            // A null box counts as not shown.
            return false;
        }

        public void ShowUnitBox()
        {
            if (m_UnitBox != null)
            {
                if (!m_UnitBox.Visible)
                {
                    // Shown with the parent form as owner; skipped when the box is already
                    // visible.
                    m_UnitBox.Show(this.ParentForm);
                }
            }
        }

        public void HideUnitBox()
        {
            if (m_UnitBox != null)
            {
                if (m_UnitBox.Visible)
                {
                    // This calls Close, while the page-hide path in OnVisibleChanged calls Hide.
                    m_UnitBox.Close();
                }
            }
        }

        //========================
        // Module
        //========================
        public bool IsModuleBoxShow()
        {
            // Same rule as IsUnitBoxShow: visible, or hidden but not closed by the user.
            if (m_ModuleBox != null)
            {
                if (m_ModuleBox.Visible)
                {
                    return true;
                }
                else if (!m_ModuleBox.IsUserClosed())
                {
                    return true;
                }
            }

            return false;
        }

        public void ShowModuleBox()
        {
            if (m_ModuleBox != null)
            {
                if (!m_ModuleBox.Visible)
                {
                    m_ModuleBox.Show(this.ParentForm);
                }
            }
        }

        public void HideModuleBox()
        {
            if (m_ModuleBox != null)
            {
                if (m_ModuleBox.Visible)
                {
                    m_ModuleBox.Close();
                }
            }
        }

        //========================
        // RM
        //========================
        public bool IsRMBoxShow()
        {
            // Same rule as IsUnitBoxShow, applied to the remote box.
            if (m_RMBox != null)
            {
                if (m_RMBox.Visible)
                {
                    return true;
                }
                else if (!m_RMBox.IsUserClosed())
                {
                    return true;
                }
            }

            return false;
        }

        public void ShowRMBox()
        {
            if (m_RMBox != null)
            {
                if (!m_RMBox.Visible)
                {
                    m_RMBox.Show(this.ParentForm);
                }
            }
        }

        public void HideRMBox()
        {
            if (m_RMBox != null)
            {
                if (m_RMBox.Visible)
                {
                    m_RMBox.Close();
                }
            }
        }
        /// <summary>
        /// Scrolls the panel back to its top by bringing lblTop, at Y 0, into view.
        /// </summary>
        public void ToTop()
        {
            // ScrollControlIntoView has effect only while AutoScroll is on, so it is enabled
            // around the call and turned off again.
            panel1.AutoScroll = true;
            panel1.ScrollControlIntoView(lblTop);
            panel1.AutoScroll = false;
        }

        #endregion

        //===================================
        // システム構成のデータを読み込む
        // ・システム構成をメンバに
        //===================================
        private void LoadConfData()
		{
			int i;


			// SelectedIndex is count minus one, so the configuration must hold at least one unit
			// of each kind; a count of zero gives index -1 and clears the selection.
			SMConfig config = SX2000Data.CurrentDatas.SM.Config;
			// Read-only data disables both selectors and marks each visible grid read-only.
			bool bReadOnly = SX2000Data.CurrentDatas.ReadOnly;

			//--------------------------
			m_bNotUpdate = true;
			//--------------------------
			// デバイスの構成を設定する。
			//--------------------------
			// AI
			ecmbAudioInput.SelectedIndex = config.AI.Count - 1;
			ecmbAudioInput.Enabled = !bReadOnly;

			// AO
			ecmbAudioOutput.SelectedIndex = config.AO.Count - 1;
			ecmbAudioOutput.Enabled = !bReadOnly;

			// m_bNotUpdate ends false even if the caller had set it true before the call.
			m_bNotUpdate = false;
			//--------------------------


			int lastAIBottom = 0, lastAOBottom = 0;

			// AI
			Point pt;
			// Same origin formula as the constructor, so unchanged grid sizes give the same slots.
			pt = pbSX2000SM.Location;
			System.Drawing.Point pp = new System.Drawing.Point(
				pt.X + pbSX2000SM.Width / 2 - 40, ecmbAudioInput.Bottom + 10
				);

			// Hidden grids still advance the position, so each visible grid keeps a fixed slot for
			// its index.
			for (i = 0; i < SX2000DEF.AI_MAX; i++)
			{
				// Example: with AI.Count 3, grids 0 to 2 are shown and the rest up to AI_MAX - 1
				// are hidden.
				if (i < config.AI.Count)
				{
					m_AIGrid[i].Visible = true;
					m_AIGrid[i].ReadOnly = bReadOnly;
					// Bottom is read before the grid is moved, so the margin uses the previous
					// layout of the last visible grid.
					lastAIBottom = m_AIGrid[i].Bottom;
					System.Drawing.Point r = new System.Drawing.Point(
						pp.X - m_AIGrid[i].Width, pp.Y
						);
					m_AIGrid[i].Location = r;
				}
				else
				{
					m_AIGrid[i].Visible = false;
				}
				pp.Y += m_AIGrid[i].Height + 20;
			}

			// AO
			Point pt2;
			pt2 = pbSX2000SM.Location;
			System.Drawing.Point pp2 = new System.Drawing.Point(
				pt2.X + pbSX2000SM.Width / 2 + 40, ecmbAudioOutput.Bottom + 10
				);

			// Output column: same show, hide and slot logic as the input column.
			for (i = 0; i < SX2000DEF.AO_MAX; i++)
			{
				if (i < config.AO.Count)
				{
					m_AOGrid[i].Visible = true;
					m_AOGrid[i].ReadOnly = bReadOnly;
					lastAOBottom = m_AOGrid[i].Bottom;
					System.Drawing.Point r = new System.Drawing.Point(
						pp2.X, pp2.Y
						);
					m_AOGrid[i].Location = r;
				}
				else
				{
					m_AOGrid[i].Visible = false;
				}
				pp2.Y += m_AOGrid[i].Height + 20;
			}

            // The margin label is placed just under the taller column so the scrolling area
            // reaches past the lowest grid.
            if (lastAIBottom < lastAOBottom)
            {
                // Example: an input bottom of 300 and an output bottom of 420 put the label at
                // 422; with no visible grids both are 0 and the label goes to 2.
                lblMargin.Top = lastAOBottom + 2;
            }
            else
            {
                lblMargin.Top = lastAIBottom + 2;
            }

            // AutoScroll is switched on only for the layout pass so the scroll range is
            // recalculated and then fixed.
            panel1.AutoScroll = true;
            panel1.PerformLayout();
            panel1.AutoScroll = false;
		}

        /// <summary>
        /// Returns the unit's index in its kind's list of the current configuration, or -1 when the
        /// configuration is missing, the kind is not listed or no entry is equal.
        /// </summary>
        private int GetUnitNo(SX2000Data.IUnitData data)
        {
            int n;

            // Matching uses each item's Equals, and the first equal entry wins. Kinds without a
            // case here, such as SM, leave -1.
            SX2000Data.SMConfig config = SX2000Data.CurrentDatas.SM.Config;
            int no = -1;

            if (config != null)
            {
                switch (data.Kind)
                {
                    case EnumUnitKind.AI:

                        for (n = 0; n < config.AI.Count; n++)
                        {
                            if (data.Equals(config.AI[n]))
                            {
                                no = n;
                                break;
                            }
                        }
                        break;
                    case EnumUnitKind.AO:

                        for (n = 0; n < config.AO.Count; n++)
                        {
                            if (data.Equals(config.AO[n]))
                            {
                                no = n;
                                break;
                            }
                        }
                        break;
                    case EnumUnitKind.CI:

                        for (n = 0; n < config.CI.Count; n++)
                        {
                            if (data.Equals(config.CI[n]))
                            {
                                no = n;
                                break;
                            }
                        }
                        break;
                    case EnumUnitKind.CO:

                        for (n = 0; n < config.CO.Count; n++)
                        {
                            if (data.Equals(config.CO[n]))
                            {
                                no = n;
                                break;
                            }
                        }
                        break;
                    case EnumUnitKind.RM:

                        for (n = 0; n < config.RM.Count; n++)
                        {
                            if (data.Equals(config.RM[n]))
                            {
                                no = n;
                                break;
                            }
                        }
                        break;
                    case EnumUnitKind.SP:

                        for (n = 0; n < config.SP.Count; n++)
                        {
                            if (data.Equals(config.SP[n]))
                            {
                                no = n;
                                break;
                            }
                        }
                        break;
                }
            }

            // The layout pass runs on every call, including when the configuration is null.
            panel1.PerformLayout();
            return no;
        }

        /// <summary>
        /// Each selector takes the font of its label's language entry, so label and list match.
        /// </summary>
        private void SetLang()
        {

            lblSM.Text = SX2000Data.Language.Current.SysConf.SM.Text;
            lblSM.Font = SX2000Data.Language.Current.SysConf.SM.Font;
            lblAI.Text = SX2000Data.Language.Current.SysConf.AINum.Text;
            lblAI.Font = SX2000Data.Language.Current.SysConf.AINum.Font;
            ecmbAudioInput.Font = SX2000Data.Language.Current.SysConf.AINum.Font;
            lblAO.Text = SX2000Data.Language.Current.SysConf.AONum.Text;
            lblAO.Font = SX2000Data.Language.Current.SysConf.AONum.Font;
            ecmbAudioOutput.Font = SX2000Data.Language.Current.SysConf.AONum.Font;

        }
        //=================================================
        // 表示・非表示切替
        // ・呼ばれるのは可視状態が変化したときだけです
        //=================================================
        protected override void OnVisibleChanged(EventArgs e)
		{
			// Language and configuration are reloaded on every show, since they may have changed
			// while the page was hidden.
			if (Visible)
			{
				SetLang();
				LoadConfData();
			}
            if (!DesignMode)
            {
                if (Visible)
                {
                    // With read-only data the tool windows stay hidden, so nothing can be dragged
                    // onto the grids.
                    if (SX2000Data.CurrentDatas.ReadOnly)
                    {
                        // Hide is used rather than Close, so the boxes come back on the next show
                        // unless the user closed them.
                        m_ModuleBox.Hide();
                        m_UnitBox.Hide();
                        m_RMBox.Hide();
                    }
                    else
                    {
                        // Set on each show with writable data.
                        m_bVisibleChangeAfter = true;
                        //----------------
                        //----------------
                        if (m_ModuleBox.IsUserClosed() == false)
                        {
                            m_ModuleBox.Show(this.ParentForm);					// モジュール
                        }

                        if (m_UnitBox.IsUserClosed() == false)
                        {
                            m_UnitBox.Show(this.ParentForm);						// ユニット
                        }
                        if (m_RMBox.IsUserClosed() == false)
                        {
                            m_RMBox.Show(this.ParentForm);						// バックグランド
                        }
                        // Focus goes back to the main form, because showing the owned tool windows
                        // activates them.
                        this.ParentForm.Focus();
                    }
                }
                else
                {
                    // The tool windows are hidden together with the page.
                    m_ModuleBox.Hide();
                    m_UnitBox.Hide();
                    m_RMBox.Hide();
                }
                // The base handler runs only outside design mode.
                base.OnVisibleChanged(e);
            }
        }

        //----------
		private void ecmbAudioInput_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Returns on selections made by code (constructor, LoadConfData).
			if (m_bNotUpdate)
			{
				return;
			}

			// Caption for the confirmation dialog.
			string strCaption = SX2000Data.Language.Current.Msg.DlgTitleMain.Text;

			SX2000Data.SMConfig config = SX2000Data.CurrentDatas.SM.Config;
			// A smaller count drops units, so the operator must confirm; on No the selection
			// returns to the current count.
			if (config.AI.Count > (ecmbAudioInput.SelectedIndex + 1))
			{
				// Msg[18] is the confirmation text. Yes goes on to the smaller count.
				if(MessageBox.Show(
					SX2000Data.Language.Current.Msg[18].Text, 
					strCaption, 
					MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question) == DialogResult.No)
				{
                    // m_bNotUpdate is false here, so this reset runs this handler again; the count
                    // then matches and the data is written back unchanged.
                    ecmbAudioInput.SelectedIndex = config.AI.Count - 1;
					// The reset has already rewritten the same count and reloaded the layout
					// through the re-entered handler.
					return;
				}
			}

			// Example: the user picks item "2" (index 1) while the configuration holds 4 units, so
			// after a Yes the count becomes 2 and LoadConfData then hides grids 2 and 3.
			int num = ecmbAudioInput.SelectedIndex + 1;


			// データベースにセット
			if (config != null)
			{
				// The count is written first; the remote list is then updated from the new count.
				config.AI.Count = num;
                config.UpdateRMList();
			}

			// 構成を読み込む
			LoadConfData();

			// 再描画
			panel1.Invalidate();
		}

		//----------
		private void ecmbAudioOutput_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_bNotUpdate)
			{
				return;
			}

			string strCaption = SX2000Data.Language.Current.Msg.DlgTitleMain.Text;

			SX2000Data.SMConfig config = SX2000Data.CurrentDatas.SM.Config;
			// Same confirmation as the input selector: only a smaller count asks.
			if(config.AO.Count > (ecmbAudioOutput.SelectedIndex + 1))
			{
				if(MessageBox.Show(
					SX2000Data.Language.Current.Msg[18].Text,
					strCaption, 
					MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question) == DialogResult.No)
				{
                    // As with input, this reset re-enters the handler and writes back the
                    // unchanged count.
                    ecmbAudioOutput.SelectedIndex = config.AO.Count - 1;
					return;
				}
			}

			// Index plus one is the unit count; index 0 means one output unit.
			int num = ecmbAudioOutput.SelectedIndex + 1;

			// データベースにセット
			if (config != null)
			{
				config.AO.Count = num;
			}

            // Changing the output count also updates the remote, control input and control output
            // lists.
            config.UpdateRMList();
            // The lists are rebuilt after the new output count is stored.
            config.UpdateCIList();
            config.UpdateCOList();

            // 構成を読み込む
			LoadConfData();

			// 再描画
			panel1.Invalidate();
		}

		#region Module,UnitのDrag時のイベントハンドラ
		/// <summary>
		/// Only visible input grids take modules.
		/// </summary>
		private void Module_StartDrag(object sender, EnumModule code)
		{
			int i;
			SMConfig config = SX2000Data.CurrentDatas.SM.Config;
			// AI
			for (i = 0; i < config.AI.Count; i++)
			{
				// The loop bound is the configured count, so hidden grids get no call; the count
				// must not exceed AI_MAX, the array length.
				m_AIGrid[i].Module_StartDrag(code);
			}
		}

        /// <summary>
        /// Ends the drag on the same input grids that Module_StartDrag reached, as long as the
        /// count has not changed in between.
        /// </summary>
        private void Module_EndDrag(object sender)
        {
            int i;
            SMConfig config = SX2000Data.CurrentDatas.SM.Config;
            // AI
            for (i = 0; i < config.AI.Count; i++)
            {
                m_AIGrid[i].Module_EndDrag();
            }
        }

        /// <summary>
        /// Units can be dropped on both input and output grids that are in use.
        /// </summary>
        private void Unit_StartDrag(object sender, EnumUnit code)
        {
            int i;
            SMConfig config = SX2000Data.CurrentDatas.SM.Config;
            // AI
            for (i = 0; i < config.AI.Count; i++)
            {
                // Both loops stop at the configured counts, which must stay within AI_MAX and
                // AO_MAX.
                m_AIGrid[i].Unit_StartDrag(code);
            }
            // AO
            for (i = 0; i < config.AO.Count; i++)
            {
                m_AOGrid[i].Unit_StartDrag(code);
            }
        }

        /// <summary>
        /// Clears the drag state on the same grids that Unit_StartDrag reached.
        /// </summary>
        private void Unit_EndDrag(object sender)
        {
            int i;
            SMConfig config = SX2000Data.CurrentDatas.SM.Config;
            // AI
            for (i = 0; i < config.AI.Count; i++)
            {
                m_AIGrid[i].Unit_EndDrag();
            }
            // AO
            for (i = 0; i < config.AO.Count; i++)
            {
                m_AOGrid[i].Unit_EndDrag();
            }
        }
		#endregion

        /// <summary>
        /// Nothing is done on resize; the diagram keeps its fixed panel coordinates.
        /// </summary>
        private void SysConf_SizeChanged(object sender, System.EventArgs e)
        {
        }

        private void pbSX2000SM_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only a left click opens the management unit's properties, reported as kind SM with
            // number 0.
            if (e.Button == MouseButtons.Left)
            {
                if (ShowUnitProperty != null)
                {
                    ShowUnitProperty(this, EnumUnitKind.SM, 0);
                }
            }
        }

        /// <summary>
        /// Each grid is joined to the centre line by a horizontal line 30 px below its top, and a
        /// vertical line runs from the management unit down to the lowest of these.
        /// </summary>
        private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            int i, halfWidth;

            SMConfig config = SX2000Data.CurrentDatas.SM.Config;

            // One black pen serves every line in this paint pass.
            Pen pen = new Pen(Color.Black);
            Point pt;
            int l = 0, r = 0, bottom;
            pt = pbSX2000SM.Location;
            halfWidth = pbSX2000SM.Width / 2;
            // With the picture at X 363 and 231 px wide, the centre is 363 + 115 = 478.
            int center = pt.X + halfWidth;

            bottom = 0;
            int aoBottom = 0;

            for (i = 0; i < config.AI.Count; i++)
            {
                l = center - 40;
                Point pp = m_AIGrid[i].Location;
                // Example: an input grid at Y 98 gets a line at Y 128 from X 438 to the centre at
                // 478.
                e.Graphics.DrawLine(pen, l, pp.Y + 30, center, pp.Y + 30);
                // After the loop, bottom holds the line height of the last visible input grid.
                bottom = pp.Y + 30;
            }
            for (i = 0; i < config.AO.Count; i++)
            {
                r = center + 40;
                Point pp = m_AOGrid[i].Location;
                e.Graphics.DrawLine(pen, r, pp.Y + 30, center, pp.Y + 30);
                aoBottom = pp.Y + 30;
            }

            // The vertical line goes down to whichever column reaches lower.
            if (bottom < aoBottom)
            {
                bottom = aoBottom;
            }
            // Starts at the picture's bottom edge (30 + 21 = 51 with the constructor's layout).
            e.Graphics.DrawLine(pen, center, pbSX2000SM.Bottom, center, bottom);

        }


        /// <summary>
        /// Forwards a grid click with this control as sender, so the listener sees the page rather
        /// than the grid.
        /// </summary>
        private void Grid_ShowUnitProperty(object Sender, EnumUnitKind Kind, int no)
        {
            // Nothing is raised when no listener is attached.
            if (ShowUnitProperty != null)
            {
                ShowUnitProperty(this, Kind, no);
            }
        }

        /// <summary>
        /// Handler for the hidden button1. It captures the panel into a bitmap file.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Graphics g = panel1.CreateGraphics();
            // The bitmap is the panel's size and is created with the panel's Graphics.
            Bitmap bmp = new Bitmap(panel1.Size.Width, panel1.Size.Height, g);

            // Index 15 is the sixteenth output grid; the captured area runs from the panel origin
            // to that grid's lower-right corner.
            Rectangle rect = new Rectangle(0, 0, m_AOGrid[15].Right, m_AOGrid[15].Bottom);

            panel1.DrawToBitmap(bmp, rect);

            bmp.Save("d:\\MELDARIA\\SX2000\\System.bmp");

            // Both the Graphics and the bitmap are disposed after the save.
            g.Dispose();
            bmp.Dispose();
        }
	}
}
