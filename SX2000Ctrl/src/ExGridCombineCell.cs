/*
 * Provides a grid cell that acts as a text box, a combo box or a check box, depending on CtrlType.
 * The stored value is a string for the text box, a zero-based index into Items for the combo box,
 * and a bool for the check box. GetFormattedValue turns that value into what is drawn, and
 * ParseFormattedValue turns the editor's text back into the value. When editing starts, the grid
 * creates the control named by EditType, InitializeEditingControl copies the cell's settings into
 * it, and GetControlRect sets its size and place. The check box has no editor: the mouse handlers
 * track hover and press in m_BtnState and flip the value when the button is released over the
 * glyph.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace SX2000Ctrl
{
	public class ExGridCombineCell : DataGridViewCell
	{
		EnumExGridCtrlType m_CtrlType;
		/// <summary>
		/// Limit in encoded bytes, not characters; the MaxByteLength setter cuts the stored text to
		/// fit it and the text editor is given it on each edit.
		/// </summary>
		int m_MaxByteLength = 32767;
		string m_TopText;
		string m_BottomText;
		Color m_GradientColor;
		bool m_bGuide = false;
		Color m_ControlBackColor;
		/// <summary>
		/// Only Paint reads this, to pick the hot look for the drawn combo box instead of the
		/// normal one.
		/// </summary>
		bool m_bHot = false;
		EnumReadOnlyDisplayMode m_Mode;
		int m_MaxDropDownItems = 8;
		int m_DropDownWidth;
		/// <summary>
		/// Shared by ParseFormattedValue, GetFormattedValue and the combo editor, so an item's
		/// position here is the integer stored as the cell value.
		/// </summary>
		ArrayList m_Items = null;
		/// <summary>
		/// Flag set for the check box: the mouse handlers add and remove MouseON and Click bits,
		/// and Paint maps each combination to a renderer state.
		/// </summary>
		BTNSTATE m_BtnState = BTNSTATE.Normal;

		
		//コンストラクタ

		public ExGridCombineCell()
		{
			// Starts as an empty list so Items.Count and IndexOf work before any items are added.
			this.m_Items = new ArrayList();
		}

		//コントロールのタイプ取得
		public override Type EditType
		{
			get
			{
				Type type = null;

				// A check box type, or any other value, yields null, so the grid opens no editor
				// for it and clicks are handled in OnMouseUp instead.
				switch (CtrlType)
				{
					case EnumExGridCtrlType.TypeExTextBox:
						type = typeof(ExGridExTextBoxEditingControl);
						break;
					case EnumExGridCtrlType.TypeExComboBox:
						type = typeof(ExGridExComboBoxEditingControl);
						break;
					case EnumExGridCtrlType.TypeCheckBox:
						type = null;
						break;
				}

				return type;
			}
		}

		//表示タイプ取得
		public override Type FormattedValueType
		{
			get
			{
				//コントロールのタイプにより返す型が異なります。
				switch (CtrlType)
				{
					case EnumExGridCtrlType.TypeExTextBox:		//テキストボックス
						// Both the text box and the combo box edit text, so both give strings even
						// though the combo box stores an int.
						return typeof(string);
					case EnumExGridCtrlType.TypeExComboBox:		//コンボボックス
						return typeof(string);
					case EnumExGridCtrlType.TypeCheckBox:		//チェックボックス
						return typeof(bool);
				}
				//それ以外はテキストボックス
				return typeof(string);
			}
		}

		//値の型を取得
		public override Type ValueType
		{
			get
			{
				// Unlike FormattedValueType, an unlisted control type leaves this null rather than
				// falling back to string.
				Type type = null;

				switch (CtrlType)
				{
					case EnumExGridCtrlType.TypeExTextBox:
						type = typeof(string);
						break;
					case EnumExGridCtrlType.TypeExComboBox:
						type = typeof(int);
						break;
					case EnumExGridCtrlType.TypeCheckBox:
						type = typeof(bool);
						break;
				}

				return type;
			}
		}

		//編集開始時のプロパティを設定
		public override void InitializeEditingControl(int rowIndex, object initialFormattedValue,DataGridViewCellStyle dataGridViewCellStyle)
		{
			// The base call must come first; the grid's EditingControl read next is the editor
			// this cell is being set up for.
			base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

			if (this.CtrlType == EnumExGridCtrlType.TypeExTextBox)
			{	
				ExGridExTextBoxEditingControl xtbEditor =
					this.DataGridView.EditingControl as ExGridExTextBoxEditingControl;

				// A null value, or anything that is not a string (the as cast gives null), leaves
				// the editor holding an empty string or null text.
				if (initialFormattedValue == null)
				{
					xtbEditor.Text = "";
				}
				else
				{
					xtbEditor.Text = initialFormattedValue as string;
				}

				xtbEditor.MaxByteLength = this.MaxByteLength;
				xtbEditor.BorderStyle = BorderStyle.Fixed3D;
				xtbEditor.Font = dataGridViewCellStyle.Font;
                
                xtbEditor.ForeColor = dataGridViewCellStyle.ForeColor;

                xtbEditor.BackColor = dataGridViewCellStyle.BackColor;
				
				xtbEditor.TextAlign = ContentAlignmentToH(dataGridViewCellStyle.Alignment);
			}
			else if (this.CtrlType == EnumExGridCtrlType.TypeExComboBox)
			{	
				// The as cast assumes the grid created the combo editor named by EditType for this
				// cell type.
				ExGridExComboBoxEditingControl xcbEditor =
					this.DataGridView.EditingControl as ExGridExComboBoxEditingControl;

				// Items are copied afresh on each edit, so changes to the cell's list show up the
				// next time editing starts.
				xcbEditor.Items.Clear();
				for (int i = 0; i < this.Items.Count; i++)
				{
					xcbEditor.Items.Add(this.Items[i]);
				}
				
				xcbEditor.Font = dataGridViewCellStyle.Font;

                xcbEditor.ForeColor = dataGridViewCellStyle.ForeColor;

                xcbEditor.BackColor = dataGridViewCellStyle.BackColor;
				
				xcbEditor.TextAlignment = ContentAlignmentToH(dataGridViewCellStyle.Alignment);

				xcbEditor.MaxDropDownItems = this.MaxDropDownItems;
				// Unsorted keeps the editor's list in the same order as Items, matching the order
				// the indexes refer to.
				xcbEditor.Sorted = false;
				// The text is set after the items are loaded so it can match one of them.
				xcbEditor.Text = initialFormattedValue as string;

				xcbEditor.BackColor = this.ControlBackColor;
				
				xcbEditor.TopText = this.m_TopText;
				xcbEditor.BottomText = this.m_BottomText;
				xcbEditor.GradientColor = this.m_GradientColor;
				xcbEditor.GuideVisible = this.m_bGuide;
				
				// This final assignment decides the editor's back color; the style color set above
				// does not survive for the combo box.
				xcbEditor.BackColor = this.m_ControlBackColor;
			}
		}

		// The editor leaves the grid when the edit ends, as on .NET. Mono's DataGridViewCell leaves it
		// on the cell (only its own text and combo cells take theirs away), so an edit ended by focus
		// moving elsewhere left it showing its old text, such as the previous unit's name.
		public override void DetachEditingControl()
		{
			base.DetachEditingControl();
			// The property is looked up by name through reflection; when the runtime's grid has no
			// such property, only the base detach runs.
			PropertyInfo editor = typeof(DataGridView).GetProperty("EditingControlInternal", BindingFlags.Instance | BindingFlags.NonPublic);
			if (editor != null)
				editor.SetValue(this.DataGridView, null, null);
		}

		//保持している値を元に、クライアントが扱う値に変換するメソッドを指定
		public override object ParseFormattedValue(
			object formattedValue,
			DataGridViewCellStyle cellStyle,   
			TypeConverter formattedValueTypeConverter, 
			TypeConverter valueTypeConverter)
		{
			object retObj = null;

			switch (this.CtrlType)
			{
				case EnumExGridCtrlType.TypeExTextBox:
					retObj = formattedValue;
					break;
				case EnumExGridCtrlType.TypeExComboBox:
					// The text is matched against Items and its position stored; text not in the
					// list gives -1. With Items "A","B", "B" stores 1 and "C" stores -1, which
					// GetFormattedValue then shows as an empty string.
					retObj = this.Items.IndexOf(formattedValue);
					break;
				case EnumExGridCtrlType.TypeCheckBox:
					retObj = formattedValue;
					break;
			}

			return retObj;
		}

		// An equal value changes nothing and raises no CellValueChanged, as on .NET; Mono raises it
		// for an equal string of another instance, such as the text of an editor left unchanged,
		// and the pages would store the default name it shows as a name.
		protected override bool SetValue(int rowIndex, object value)
		{
			// Equals compares by value, so the same text in a different string object counts as
			// equal.
			if (Equals(GetValue(rowIndex), value))
			{
				return false;
			}
			return base.SetValue(rowIndex, value);
		}

		//編集コントロールの位置決め
		public override void PositionEditingControl(
			[MarshalAs(UnmanagedType.U1)] bool setLocation, 
			[MarshalAs(UnmanagedType.U1)] bool setSize, 
			Rectangle cellBounds, 
			Rectangle cellClip, 
			DataGridViewCellStyle cellStyle, 
			[MarshalAs(UnmanagedType.U1)] bool singleVerticalBorderAdded, 
			[MarshalAs(UnmanagedType.U1)] bool singleHorizontalBorderAdded, 
			[MarshalAs(UnmanagedType.U1)] bool isFirstDisplayedColumn, 
			[MarshalAs(UnmanagedType.U1)] bool isFirstDisplayedRow)
		{
			base.PositionEditingControl(
				setLocation, 
				setSize, 
				cellBounds, 
				cellClip, 
				cellStyle, 
				singleVerticalBorderAdded, 
				singleHorizontalBorderAdded, 
				isFirstDisplayedColumn, 
				isFirstDisplayedRow);

			//幅を設定
			if (this.CtrlType == EnumExGridCtrlType.TypeExComboBox)
			{
				ExGridExComboBoxEditingControl xcbEditor =
					this.DataGridView.EditingControl as ExGridExComboBoxEditingControl;

				// The drop-down list is made as wide as the drawn combo box, found from the cell
				// bounds with padding and borders removed.
				Rectangle bound = GetControlRect(this.CtrlType ,cellBounds, cellStyle,true);
				xcbEditor.DropDownWidth = bound.Width;
			}
		}

		// 編集用セルの範囲を返す
		public override Rectangle PositionEditingPanel(
			Rectangle cellBounds, 
			Rectangle cellClip, 
			DataGridViewCellStyle cellStyle, 
			[MarshalAs(UnmanagedType.U1)] bool singleVerticalBorderAdded, 
			[MarshalAs(UnmanagedType.U1)] bool singleHorizontalBorderAdded, 
			[MarshalAs(UnmanagedType.U1)] bool isFirstDisplayedColumn, 
			[MarshalAs(UnmanagedType.U1)] bool isFirstDisplayedRow)
		{
			// The base result is the panel the grid places the editor in; it is narrowed to the
			// control area without the padding and border trims.
			Rectangle rect = base.PositionEditingPanel(
				cellBounds, 
				cellClip, 
				cellStyle, 
				singleVerticalBorderAdded, 
				singleHorizontalBorderAdded, 
				isFirstDisplayedColumn, 
				isFirstDisplayedRow);

			//	DataGridViewが描画するのは編集用の背景色のみで通常は描画不要です、ここで編集コントロールのサイズ位置をを調整しています。
			return GetControlRect(this.CtrlType, rect, cellStyle, false);
		}

		/* セルの描画
		 * Graphics graphics ： 元グラフィック
		 * Rectangle clipBounds ： 外側の境界線も含んだ枠線を描画する矩形
		 * Rectangle cellBounds ： 描画するセルの矩形
		 * int rowIndex ： 行番号
		 * DataGridViewElementStates cellState ： セルの状態
		 * Object Value ： セルの値
		 * Object formattedValue ： 表示用セルの値
		 * string errorText ： エラーテキスト
		 * DataGridViewCellStyle cellStyle ： セルのスタイル情報を保持するDataGridViewCellStyle
		 * DataGridViewAdvancedBorderStyle advancedBorderStyle ： セル周囲の枠線のスタイルを指定
		 * DataGridViewPaintParts paintParts ： 描画するセルの要素
		*/

		protected override void Paint(
			Graphics graphics, 
			Rectangle clipBounds, 
			Rectangle cellBounds, 
			int rowIndex, 
			DataGridViewElementStates cellState, 
			object value, 
			object formattedValue, 
			string errorText, 
			DataGridViewCellStyle cellStyle, 
			DataGridViewAdvancedBorderStyle advancedBorderStyle, 
			DataGridViewPaintParts paintParts)
		{
			CheckBoxState	checkBoxState = new CheckBoxState();
			Rectangle					control;

			ComboBoxState			cbState;

			Rectangle	boxRect;
			int			scrollbarWidth;
			StringFormat	format;
			Brush			brush;
			int				lrPadding = 3;

			Color			bkColor;
			Color			foreColor;
			RectangleF		formatRect;
			BufferedGraphics bg;
			Graphics g;


			int		displayIndex;
			displayIndex = this.DataGridView.Columns[this.ColumnIndex].DisplayIndex;

			// Drawing goes to an off-screen buffer sized to the cell and is copied to the real
			// surface at the end, so the cell appears in one step.
			bg = ExGridCellRendar.AllocateBuffer(graphics, cellBounds);
			
			g = bg.Graphics;

			// The background and border are drawn only when the grid asks for the background part;
			// the control look below is drawn either way.
			if ((paintParts & DataGridViewPaintParts.Background) ==	DataGridViewPaintParts.Background)
			{
				bool readOnly;
				bool isFirstCell;

				if (this.CtrlType == EnumExGridCtrlType.TypeCheckBox)
				{
					// The check box background is always drawn in the read-only style, as the cell
					// is never in edit mode.
					readOnly = true;
				}
				else
				{
					readOnly = this.ReadOnly;
				}

				// Marks the cell as the leftmost visible one when no row headers sit to its left,
				// so the background renderer can treat its edge differently.
				if ((this.DataGridView.RowHeadersVisible == false) && (displayIndex == 0))
				{
					isFirstCell = true;
				}
				else
				{
					isFirstCell = false;
				}

				ExGridCellRendar.BackGround(
					g,
					isFirstCell,
					readOnly,
					this.DataGridView.Focused,
					cellBounds,
					this.AccessibilityObject.State,
					cellStyle);

                PaintBorder(g, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
			}

			HorizontalAlignment hTextAlignment = ContentAlignmentToH(cellStyle.Alignment);


			switch (this.CtrlType)
			{
				case EnumExGridCtrlType.TypeCheckBox:

					Rectangle bound;
					// The check box is placed from the cell's own Style, not the cellStyle passed
					// in for painting.
					bound = GetControlRect(this.CtrlType, cellBounds, this.Style, true);
				
					//チェックボックスの状態を取得
					if (GetBoolValue(this))
					{
						// Press is MouseON and Click together. A button held down over the glyph
						// draws pressed, while Click alone (pressed and then moved off) draws
						// normal.
						switch (this.m_BtnState)
						{
							case BTNSTATE.Normal:
								checkBoxState = CheckBoxState.CheckedNormal;   //チェックボックス チェック済み 通常
								break;
							case BTNSTATE.MouseON:
								checkBoxState = CheckBoxState.CheckedHot;   //チェックボックス チェック済み 共有(Hot)								
								break;
							case BTNSTATE.Click:
								checkBoxState = CheckBoxState.CheckedNormal;
								break;
							case BTNSTATE.Press:
								checkBoxState = CheckBoxState.CheckedPressed;   //チェックボックス チェック済み 共有(Pressed)
								break;
							default:                        //初期状態
								break;
						}
					}
					else
					{
						switch (this.m_BtnState)
						{
							case BTNSTATE.Normal:
								checkBoxState = CheckBoxState.UncheckedNormal;   //チェックボックス非チェック済み 通常
								break;	
							case BTNSTATE.MouseON:
								checkBoxState = CheckBoxState.UncheckedHot;   //チェックボックス非チェック済み 共有(Hot)
								break;
							case BTNSTATE.Click:
								checkBoxState = CheckBoxState.UncheckedNormal;
								break;
							case BTNSTATE.Press:
								checkBoxState = CheckBoxState.UncheckedPressed;   //チェックボックス非チェック済み 共有(Pressed)
								break;
							default:                        //初期状態
								break;
						}
					}

					// Only the Space mode hides the glyph of a read-only check box; Flat still
					// draws it.
					if ((this.ReadOnly == false) || ((this.ReadOnly == true) && (this.ReadOnlyDisplayMode != EnumReadOnlyDisplayMode.Space )))
                    {
						Point startPoint = bound.Location;
						CheckBoxRenderer.DrawCheckBox(g, startPoint, checkBoxState);
					}

					break;

				case EnumExGridCtrlType.TypeExTextBox:

					// A read-only text cell in Flat mode is drawn as plain text, trimmed with an
					// ellipsis, instead of as a text box.
					if ((this.ReadOnly == true) && (this.ReadOnlyDisplayMode == EnumReadOnlyDisplayMode.Flat))
					{
						string text = (string)formattedValue;

						ExGridCellRendar.DrawText(
							g,
							text,
							cellBounds,
							cellState,
							cellStyle,
							StringTrimming.EllipsisCharacter);
					}
					else if ((this.ReadOnly == false) || ((this.ReadOnly == true) && (this.ReadOnlyDisplayMode != EnumReadOnlyDisplayMode.Space)))
					{
						control = GetControlRect(this.CtrlType, cellBounds, this.Style, true);

						foreColor = cellStyle.ForeColor;
						bkColor = cellStyle.BackColor;

                        ExTextBox.DrawExTextBox(
							g,
							control,
							bkColor,
							formattedValue as string,
							cellStyle.Font,
							foreColor,
							hTextAlignment,
							TextBoxState.Normal);
					}

					break;
				case EnumExGridCtrlType.TypeExComboBox:

					if ((this.ReadOnly == true) && (this.ReadOnlyDisplayMode == EnumReadOnlyDisplayMode.Flat))
					{
						ExGridCellRendar.DrawText(
							g,
							(string)formattedValue,
							cellBounds,
							cellState,
							cellStyle);
					}
					else if ((this.ReadOnly == false) || ((this.ReadOnly == true) && (this.ReadOnlyDisplayMode != EnumReadOnlyDisplayMode.Space)))
					{
						// Worked case: a 93-pixel wide box at X=3 with a 17-pixel scroll bar width
						// fills 72 pixels inside the frame, gives the text 70 pixels and puts the
						// 17-pixel button at X=78.
						boxRect = GetControlRect(this.CtrlType ,cellBounds,this.Style, true);

						cbState = ComboBoxState.Normal;
						if (this.m_bHot == true)
						{
							cbState = ComboBoxState.Hot;
						}
					
						scrollbarWidth = SystemInformation.VerticalScrollBarWidth;
						// Without visual styles the frame is drawn as a sunken 3D border instead
						// of a themed text box.
						if (ComboBoxRenderer.IsSupported == true)
						{
							ComboBoxRenderer.DrawTextBox(g, boxRect, cbState);
						}
						else
						{
							ControlPaint.DrawBorder3D(g, boxRect, Border3DStyle.Sunken);
						}
					
						SolidBrush backgroundBrush = new SolidBrush(this.m_ControlBackColor);
						// The fill leaves 2 pixels of frame on each side and stops short of the
						// drop button area.
						g.FillRectangle(backgroundBrush, boxRect.Left + 2, boxRect.Top+2, boxRect.Width- 4 - scrollbarWidth, boxRect.Height-4);
            
						format = new StringFormat();
						brush = new SolidBrush(cellStyle.ForeColor);

						formatRect = new RectangleF(
							boxRect.X + lrPadding,
							boxRect.Y + 4,
							boxRect.Width-scrollbarWidth- lrPadding*2,
							boxRect.Height-6f);

						// Only the horizontal part of the cell alignment is used; the text is
						// always drawn at a fixed offset from the top.
						switch (cellStyle.Alignment)
						{
							case DataGridViewContentAlignment.TopLeft:
							case DataGridViewContentAlignment.BottomLeft:
							case DataGridViewContentAlignment.MiddleLeft:
								format.Alignment = StringAlignment.Near;
								break;
							case DataGridViewContentAlignment.TopCenter:
							case DataGridViewContentAlignment.BottomCenter:
							case DataGridViewContentAlignment.MiddleCenter:
								format.Alignment = StringAlignment.Center;
								break;
							case DataGridViewContentAlignment.TopRight:
							case DataGridViewContentAlignment.BottomRight:
							case DataGridViewContentAlignment.MiddleRight:
								format.Alignment = StringAlignment.Far;
								break;
						}

						if (ComboBoxRenderer.IsSupported == false)
						{
							// The classic 3D frame sits differently, so the text is lifted by one
							// pixel.
							formatRect.Y = formatRect.Y -1f;
						}
					
						format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
						format.Trimming = StringTrimming.EllipsisCharacter;

						g.DrawString((string)formattedValue, cellStyle.Font,SystemBrushes.WindowText, formatRect, format);

						// The drop button takes the right end of the box, one scroll bar wide and
						// inset one pixel from the frame.
						boxRect.X = boxRect.Right - scrollbarWidth - 1;
						boxRect.Width = scrollbarWidth;
						boxRect.Y += 1;
						boxRect.Height -= 2;
						
						if (ComboBoxRenderer.IsSupported == true)
						{
							ComboBoxRenderer.DrawDropDownButton(g, boxRect, cbState);
						}
						else
						{
							// The classic button is drawn a further pixel in and two pixels
							// shorter than the themed one.
							boxRect.Y += 1;
							boxRect.X -= 1;
							boxRect.Height -= 2;
							ControlPaint.DrawComboButton(g,boxRect,ButtonState.Normal);
						}
					}
					
					break;
			}

			// The buffer must be copied to the real surface before it is disposed, or nothing
			// drawn here would show.
			bg.Render(graphics);
			if (bg != null)  bg.Dispose();
		}

		//セルの書式情報を有した保持値を最初にフォーマットします。											
		protected override object	GetFormattedValue (object value,
													int					rowIndex,
													ref DataGridViewCellStyle	cellStyle,
													TypeConverter		valueTypeConverter,	
													TypeConverter		formattedValueTypeConverter,
													DataGridViewDataErrorContexts	context)
		{
			object retObj = null;

			switch (this.CtrlType)
			{
				case EnumExGridCtrlType.TypeExTextBox:
					retObj = "";
					// Only an exact string type is shown; null or a value of another type shows as
					// an empty string.
					if ((value != null) && (value.GetType() == typeof(string)))
					{
						retObj = value;
					}
					break;
				case EnumExGridCtrlType.TypeExComboBox:
					retObj = "";
					if ((value != null) && (value.GetType() == typeof(int)))
					{
						int idx = (int)value;
						// An index out of range shows as empty: with three items, a value of 5 or
						// -1 gives an empty string.
						if ((idx >= 0) && (this.Items.Count > idx))
						{
							retObj = this.Items[idx];
						}
					}
					break;
				case EnumExGridCtrlType.TypeCheckBox:
					retObj = false;
					// Null or a non-bool value draws as unchecked.
					if ((value != null) && (value.GetType() == typeof(bool)))
					{
						retObj = value;
					}
					break;
			}
			
			return retObj;
		}

		//マウスが動いた時の動作
		protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
		{
			Rectangle contentsRect;
			BTNSTATE btnStatus;
		
			base.OnMouseMove(e);

			if (this.ReadOnly == true) return;

			ExGridCombineCell	cCell;

			// Mouse positions in the event are relative to the cell, so the control rectangle
			// below is built from the cell size placed at the origin.
			cCell = (ExGridCombineCell)(this.DataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex]);

			if (cCell.CtrlType == EnumExGridCtrlType.TypeExTextBox)
			{
				Rectangle bound;
				bound = this.DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
				bound.Location = new Point(0, 0);

				bound = GetControlRect(cCell.CtrlType, bound, cCell.Style, true);

				// The I-beam cursor is shown only over the drawn text box, not over the padding
				// around it.
				if (((bound.Left <= e.Location.X) && (e.Location.X <= bound.Right))
					&& ((bound.Top <= e.Location.Y) && (e.Location.Y <= bound.Bottom)))
				{
					Cursor.Current = Cursors.IBeam;
				}
				else
				{
					Cursor.Current = this.DataGridView.Cursor;
				}
			}
			else if (cCell.CtrlType == EnumExGridCtrlType.TypeCheckBox)
			{
				contentsRect = this.DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
				contentsRect.Location = new Point(0, 0);
				contentsRect = GetControlRect(cCell.CtrlType, contentsRect, cCell.Style, true);

				if (((contentsRect.Left <= e.Location.X) && (e.Location.X <= contentsRect.Right))
					&& ((contentsRect.Top <= e.Location.Y) && (e.Location.Y <= contentsRect.Bottom)))
				{
					btnStatus = cCell.m_BtnState;
					// The cell is repainted only when the hover bit actually changes, so moving
					// within the glyph causes no repeated redraws.
					if ((btnStatus & BTNSTATE.MouseON) != BTNSTATE.MouseON)
					{
						cCell.m_BtnState = (btnStatus | BTNSTATE.MouseON);
						this.DataGridView.InvalidateCell(this);
					}
					return;
				}

				btnStatus = cCell.m_BtnState;

				if ((btnStatus & BTNSTATE.MouseON) == BTNSTATE.MouseON)
				{
					// Leaving the glyph while still inside the cell clears the hover bit but keeps
					// any Click bit, which turns Press back into Click.
					cCell.m_BtnState = (btnStatus & (~BTNSTATE.MouseON));
					this.DataGridView.InvalidateCell(this);
				}
			}
		}

		//マウスが外に出た時の動作
		protected override void OnMouseLeave(int rowIndex)
		{
			BTNSTATE btnStatus;

			base.OnMouseLeave(rowIndex);

			if (this.ReadOnly == true) return;

			ExGridCombineCell cCell;

			// The cell is found by the row given and this cell's column, because no column index
			// comes with the leave event.
			cCell = (ExGridCombineCell)(this.DataGridView.Rows[rowIndex].Cells[this.ColumnIndex]);

			if (cCell.CtrlType == EnumExGridCtrlType.TypeExTextBox)
			{
				Cursor.Current = this.DataGridView.Cursor;
			}

			if (cCell.CtrlType == EnumExGridCtrlType.TypeCheckBox)
			{
				btnStatus = cCell.m_BtnState;
				// Clears hover on leaving the cell so the glyph does not stay drawn as hot.
				if ((btnStatus & BTNSTATE.MouseON) == BTNSTATE.MouseON)
				{
					cCell.m_BtnState = (btnStatus & (~BTNSTATE.MouseON));
					this.DataGridView.InvalidateCell(this);
				}
			}
		}

		//マウスのボタンを押したときの動作      
		protected override void		OnMouseDown(DataGridViewCellMouseEventArgs e)
		{                                     
                                             
			Rectangle	contentsRect;

			base.OnMouseDown (e);

			// Read-only cells skip all press tracking, so their check boxes cannot be toggled with
			// the mouse.
			if (this.ReadOnly == true) return; 

			ExGridCombineCell	cCell;       

			BTNSTATE	btnStatus;           
                                             
			//マウスのポジションがチェックボックスの有効な場所に来たら
			cCell = (ExGridCombineCell)(this.DataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex]);        

			if (cCell.CtrlType == EnumExGridCtrlType.TypeCheckBox)
			{
				//セル領域を参照ポイントを0にして矩形として取得
				contentsRect = this.DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
				contentsRect.Location = new Point(0, 0);
                contentsRect = GetControlRect(cCell.CtrlType, contentsRect, cCell.Style, true);

				if (((contentsRect.Left <= e.Location.X) && (e.Location.X <= contentsRect.Right))
					&& ((contentsRect.Top <= e.Location.Y) && (e.Location.Y <= contentsRect.Bottom)))
				{
					btnStatus = cCell.m_BtnState;

					if ((btnStatus & BTNSTATE.Click)
						!= BTNSTATE.Click)
					{
						// Together with a MouseON bit already set by hover, this forms Press,
						// which Paint draws as the pressed glyph.
						cCell.m_BtnState = (btnStatus | BTNSTATE.Click);
						this.DataGridView.InvalidateCell(this);
					}
					// Capturing the mouse makes the grid receive the release even when it happens
					// outside the cell, so the Click bit is always cleared.
					this.DataGridView.Capture = true;
				}
			}
		}

		//ボタンを離したときの動作
		protected override void		OnMouseUp (DataGridViewCellMouseEventArgs e)
		{
			Rectangle				contentsRect;

			base.OnMouseUp (e);

			if (this.ReadOnly == true) return;

			ExGridCombineCell cCell;

			cCell = (ExGridCombineCell)(this.DataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex]);

			if ((cCell).CtrlType == EnumExGridCtrlType.TypeCheckBox)
			{
				contentsRect = this.DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
				contentsRect.Location = new Point(0, 0);
				contentsRect = GetControlRect(cCell.CtrlType, contentsRect, cCell.Style, true);

				// The value changes only when the button is released over the glyph. Pressing on
				// it, dragging out and releasing leaves the value as it was.
				if (((contentsRect.Left <= e.Location.X) && (e.Location.X <= contentsRect.Right))
					&& ((contentsRect.Top <= e.Location.Y) && (e.Location.Y <= contentsRect.Bottom)))
				{
					cCell = (ExGridCombineCell)(this.DataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex]);

					// Assigning Value goes through SetValue, and a value that is missing or not a
					// bool counts as false, so the first click sets it to true.
					cCell.Value = !this.GetBoolValue(cCell);
				}

				// The Click bit is cleared whether or not the value changed, ending the press; any
				// MouseON bit stays.
				cCell.m_BtnState = cCell.m_BtnState & (~BTNSTATE.Click);
				this.DataGridView.Capture = false;
				this.DataGridView.InvalidateCell(this);
			}
		}

        
        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (this.ReadOnly == true) return;

            ExGridCombineCell cCell;
			cCell = (ExGridCombineCell)(this.DataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex]);

            // A left click on the combo box area opens its list at once, if the grid already has
            // the combo editor open.
            if (cCell.CtrlType == EnumExGridCtrlType.TypeExComboBox)
            {
                Rectangle bound = this.DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                bound.Location = new Point(0, 0);
                bound = GetControlRect(cCell.CtrlType, bound, cCell.Style, true);

                //セルの範囲
                if ((e.Button == System.Windows.Forms.MouseButtons.Left) && 
					((bound.Left <= e.X) && (e.X <= bound.Right))
					&& ((bound.Top <= e.Y) && (e.Y <= bound.Bottom)))
                {
                    ExGridExComboBoxEditingControl xcbEditor = this.DataGridView.EditingControl as ExGridExComboBoxEditingControl;
                    // The editor is missing when the click comes before editing has started, and
                    // then nothing drops down.
                    if (xcbEditor != null)
                    {
                        xcbEditor.DroppedDown = true;
                    }
                }
            }
        }
		
		// DataGridViewContentAlignmentをHorizontalAlignmentに変換
		private HorizontalAlignment ContentAlignmentToH(DataGridViewContentAlignment ContAlign)
		{
			// NotSet and any value not listed below give Left.
			HorizontalAlignment retHa = HorizontalAlignment.Left;

			switch (ContAlign)
			{
				case DataGridViewContentAlignment.TopLeft:
				case DataGridViewContentAlignment.BottomLeft:
				case DataGridViewContentAlignment.MiddleLeft:
					retHa = HorizontalAlignment.Left;
					break;
				case DataGridViewContentAlignment.TopCenter:
				case DataGridViewContentAlignment.BottomCenter:
				case DataGridViewContentAlignment.MiddleCenter:
					retHa = HorizontalAlignment.Center;
					break;
				case DataGridViewContentAlignment.TopRight:
				case DataGridViewContentAlignment.BottomRight:
				case DataGridViewContentAlignment.MiddleRight:
					retHa = HorizontalAlignment.Right;
					break;
			}

			return retHa;
		}

		//コントロールの座標と幅、高さを返す。
		// argument "cellBounds:描画するセルの範囲。実際のセル範囲より幅・高さは１ドットづつ小さい。
		private Rectangle GetControlRect(
			EnumExGridCtrlType CtrlType,
			Rectangle cellBounds,
			DataGridViewCellStyle cellStyle, 
			[MarshalAs(UnmanagedType.U1)] bool bEdge)
		{
			int		x, y;

			// With bEdge the cell padding is removed first. Then, when the grid draws cell
			// borders, one pixel goes for the right and bottom border, plus one more on the left
			// or top for the first column or row when no headers are shown.
			if (bEdge == true)
			{
				cellBounds.X = cellStyle.Padding.Left + cellBounds.X;
				cellBounds.Width = cellBounds.Width - cellStyle.Padding.Horizontal;
				cellBounds.Y = cellStyle.Padding.Top + cellBounds.Y;
				cellBounds.Height = cellBounds.Height - cellStyle.Padding.Vertical;

				if (this.DataGridView.CellBorderStyle != DataGridViewCellBorderStyle.None)
				{
					if ((this.DataGridView.RowHeadersVisible == false) 
						&& (this.DataGridView.Columns[this.ColumnIndex].DisplayIndex == 0))
					{
						cellBounds.X = cellBounds.X + 1;
						cellBounds.Width = cellBounds.Width - 1;
					}

					if ((this.DataGridView.ColumnHeadersVisible == false) && (this.RowIndex == 0))
					{
						cellBounds.Y = cellBounds.Y + 1;
						cellBounds.Height = cellBounds.Height - 1;
					}
                    cellBounds.Width = cellBounds.Width - 1;
                    cellBounds.Height = cellBounds.Height - 1;
                }
			}

			switch (CtrlType)
			{				
				case EnumExGridCtrlType.TypeExTextBox:
			
					int height;

					//フォントの高さ"＋７"はテキストボックスの安定した描画のために経験的に得られた値である。
					if (cellStyle.Font == null)
					{
						// A style without a font falls back to the grid's default cell font.
						height = this.DataGridView.DefaultCellStyle.Font.Height + 7;
					}
					else
					{
						height = cellStyle.Font.Height + 7;
					}

					// 左側に3
					cellBounds.X = cellBounds.X + 3;
					// Worked case: a cell 23 high and a font 12 high give a box 19 high and
					// y=(23-19)/2=2. Three pixels are cut on each side, so a width of 99 becomes
					// 93 starting 3 pixels in.
					y = (cellBounds.Height - height)/2;
					cellBounds.Y = cellBounds.Y + y;
					cellBounds.Width = cellBounds.Width - 6;
					cellBounds.Height = height;
					break;
				
				case EnumExGridCtrlType.TypeExComboBox:
				
					int cbHeight;

					if (cellStyle.Font == null)
					{
						cbHeight = this.DataGridView.DefaultCellStyle.Font.Height + 8;						
					}
					else
					{
						cbHeight = cellStyle.Font.Height + 8;						
					}

					cellBounds.X = cellBounds.X + 3;

					// The combo box is one pixel taller than the text box; with the same 23-pixel
					// cell and 12-pixel font it is 20 high, and integer division gives y=1.
					y = (cellBounds.Height - cbHeight)/2;
					cellBounds.Y = cellBounds.Y + y;

					cellBounds.Width = cellBounds.Width - 6;

					cellBounds.Height = cbHeight;
					break;

				case EnumExGridCtrlType.TypeCheckBox:
				
					Graphics grp;
			
					Size chkSize;

					// A temporary Graphics is made only to measure the check box glyph and is
					// disposed right after.
					grp = this.DataGridView.CreateGraphics();
					chkSize = CheckBoxRenderer.GetGlyphSize(grp, CheckBoxState.CheckedNormal);
					grp.Dispose();

					// The glyph is centered: a 13 by 13 glyph in a 99 by 23 area lands at x=43,
					// y=5 from the area's corner.
					x = (cellBounds.Width - chkSize.Width)/2;
					cellBounds.X =  cellBounds.X + x;
			
					y = (cellBounds.Height - chkSize.Height)/2;
					cellBounds.Y = cellBounds.Y + y;
			
					cellBounds.Width = chkSize.Width;
					cellBounds.Height = chkSize.Height;

					break;
			}
			return cellBounds;
		}

		// セルの値を返す。null なら、返り値はfalse
		// argument "cell":チェックボックスの行列を特定する為の、引数
		[return: MarshalAs(UnmanagedType.U1)]
		private bool GetBoolValue(ExGridCombineCell cell)
		{
			bool retVal = false;

			// Only an exact bool value is read; null or any other type gives false.
			if ((cell.Value != null) && (cell.Value.GetType() == typeof(bool)))
			{
				retVal = (bool)cell.Value;
			}

			return retVal;
		}

		//ここから占有プロパティ

		//列のタイプを取得する
		[Browsable(true)]
		[Category("CombineCell")]
		[DefaultValue(0)]
		public EnumExGridCtrlType CtrlType
		{
			get
			{
				return m_CtrlType;
			}
			set
			{
				this.m_CtrlType = value;
				// Changing the type changes the value type, editor and drawing, so the cell is
				// repainted when it is in a grid.
				if (this.DataGridView != null)
				{
					this.DataGridView.InvalidateCell(this);
				}
			}
		}
		
		//テキストボックスの最大バイト長を取得/設定
		[Browsable(true)]
		[Category("ExTextBox")]
		[DefaultValue(32767)]
		public int MaxByteLength
		{
			get
			{
				return m_MaxByteLength;
			}
			set
			{
				// A new limit is applied at once to the stored text, not just to later edits.
				this.m_MaxByteLength = value;
				if (this.Value != null && this.Value.GetType() == typeof(string))
				{
					string strTemp;
					string sval = (string)this.Value;
					if (ExTextBox.SJIS.GetByteCount(sval) > this.m_MaxByteLength)
					{
						// Trims one character at a time from the end until the byte count under
						// Shift-JIS fits. With a limit of 4 and a value of three two-byte
						// characters (6 bytes), two characters are cut, leaving 2 bytes.
						strTemp = sval.Substring(0, sval.Length-1);
						// The first character has already been cut, so the loop runs only when
						// that alone is not enough.
						if (ExTextBox.SJIS.GetByteCount(strTemp) > this.m_MaxByteLength)
						{
							do
							{
								strTemp = strTemp.Substring(0, strTemp.Length-1);
							} while(ExTextBox.SJIS.GetByteCount(strTemp) > this.m_MaxByteLength);
						}
						// The trimmed text is stored through Value; a value already within the
						// limit is left untouched.
						this.Value = strTemp;
					}
				}
			}
		}
		
		//インジケータを使用する為の設定
		[Browsable(true)]
		[Category("ExComboBox")]
		[DefaultValue(false)]
		public bool GuideVisible
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_bGuide;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// The flag is copied into the combo editor only when editing starts, and setting
				// it does not repaint the cell.
				this.m_bGuide = value;
			}
		}

		//高標準での表示文字を取得/設定
		[Browsable(true)]
		[Category("ExComboBox")]
		[DefaultValue("高")]
		public string TopText
		{
			get
			{
				return m_TopText;
			}
			set
			{
				// Copied into the combo editor's TopText at each edit start; not used in Paint.
				this.m_TopText = value;
			}
		}

		//低標準での表示文字を取得/設定
		[Browsable(true)]
		[Category("ExComboBox")]
		[DefaultValue("低")]
		public string BottomText
		{
			get
			{
				return m_BottomText;
			}
			set
			{
				this.m_BottomText = value;
			}
		}

		//高標準での表示色を取得/設定
		[Browsable(true)]
		[Category("ExComboBox")]
		public Color GradientColor
		{
			get
			{
				return m_GradientColor;
			}
			set
			{
				// Reaches the combo editor only when editing starts.
				this.m_GradientColor = value;
			}
		}
		
		//コントロールの背景色
		[Browsable(true)]
		[Category("ExComboBox")]
		public Color ControlBackColor
		{
			get
			{
				return m_ControlBackColor;
			}
			set
			{
				// Used both to fill the drawn combo box and as the editor's back color, overriding
				// the cell style's back color there.
				this.m_ControlBackColor = value;
			}
		}

		//ReadOnlyの時の描画設定
		[Browsable(true)]
		[Category("ExComboBox")]
		[DefaultValue(0)]
		public EnumReadOnlyDisplayMode ReadOnlyDisplayMode
		{
			get
			{
				return m_Mode;
			}
			set
			{
				// Read in Paint only when the cell is read-only. Space draws no control, Flat
				// draws plain text for the text and combo types, and other values draw the control
				// look.
				this.m_Mode = value;
			}
		}

		//コンボボックス部のドロップダウンの最大項目数
		[Browsable(true)]
		[Category("ExComboBox")]
		[DefaultValue(8)]
		public int MaxDropDownItems
		{
			get
			{
				return m_MaxDropDownItems;
			}
			set
			{
				// Passed to the combo editor at edit start; changing it does not affect an editor
				// already open.
				this.m_MaxDropDownItems = value;
			}
		}

		//ドロップダウンリストの項目を取得/設定
		[Browsable(false)]
		[Category("ExComboBox")]
		public ArrayList Items
		{
			get
			{
				return this.m_Items;
			}
			set
			{
				// The new list replaces the old one, so indexes already stored as values refer to
				// positions in this list from now on.
				this.m_Items = value;
			}
		}


		//パブリック関数-----↓以下列挙型とプライベート宣言
		// ボタンの状態を列挙型で設定

		[Flags]
		enum BTNSTATE :int
		{
			Normal = (0),
			MouseON = (1<<0),
			Click = (1<<1),
			/// <summary>
			/// Press is MouseON and Click set together, the button held down while the pointer is
			/// over the glyph, and not a state set by itself.
			/// </summary>
			Press = (1<<0)|(1<<1)
		}
	}
}
