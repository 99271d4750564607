/*
 * Redraws a Windows Forms form onto a Graphics surface by walking its control tree and painting
 * each supported control as lines, rectangles and text. DrawForm picks a scale and an X/Y offset
 * from the document width, the layout width and the form name, then hands the form to
 * FindControls, which recurses through child controls. Before each draw step, GetPoint resets the
 * shared LocationX/LocationY fields and GetPointForeach adds the control's position to those of
 * its ancestors. The drawing code reads those fields right after, so every draw must follow its
 * own GetPoint call. FillSpan paints white over interior grid lines inside merged TableLayoutPanel
 * cells.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
namespace BuildLandBusiness
{
	public class PrintForm
	{
		/// <summary>
		/// Absolute position of the control last passed to GetPoint, including the X/Y offset;
		/// FillSpan and FindControls overwrite it for every control.
		/// </summary>
		float LocationX;
		float LocationY;
		/// <summary>
		/// Page offset set by DrawForm and added once per control position in GetPointForeach.
		/// </summary>
		float X=0;
		float Y=0;
		System.Drawing.RectangleF rectangF;
		/// <summary>
		/// The form being printed; the position walk and FillSpan stop at it, so the form's own
		/// screen location is never added.
		/// </summary>
		Control parentForm = null;
		public PrintForm()
		{
		}
		/// <summary>
		/// 初始化画板，将窗体中的画板输出与窗体大小设置成一样
		/// </summary>
		/// <param name="gs"></param>
		/// <param name="form"></param>
		public void DrawForm(Graphics gs ,Form form,int docWidth,int docHeigh,int tlpW)
		{
			parentForm = form;
			float ScaleX = 0;
			if(docWidth>tlpW){
				// Example: docWidth 800 and tlpW 600 give (800-160)/600 ≈ 1.0667; docWidth 500 and
				// tlpW 600 give (500-80)/600 = 0.7.
				ScaleX = float.Parse((docWidth-2*80).ToString())/tlpW;
			}
			else
                ScaleX = float.Parse((docWidth-80).ToString()) / float.Parse(tlpW.ToString());
			// ScaleX is zero only when docWidth equals 160 (wide case) or 80 (narrow case); the
			// layout is then centred without scaling.
			if(ScaleX==0)
			    X = ((docWidth-tlpW))/2;
			else
			X = ( docWidth-tlpW*ScaleX) / 2;//此处80根据实际情况进行调整
            X -= 30;

            // The vertical offset depends on the form: 100 for BL_PROJ_APP, -5 for
            // BL_LandTotal_Class, -40 for all others.
            if (form.Name == "BL_PROJ_APP")
                Y = 100;
            else if (form.Name == "BL_LandTotal_Class")
                Y = -5;
            else
                Y = -40;
			// The uniform scale applies to everything drawn afterwards, including the offsets
			// already folded into control positions.
			if(ScaleX!=0)
			gs.ScaleTransform(ScaleX, ScaleX);
		
			FindControls(form,gs);    //递归查找控件
		}
		/// <summary>
		/// 获取坐标   控件的相对位置=控件的位置+父控件的位置
		/// </summary>
		/// <param name="ctrl"></param>
		private void GetPointForeach(Control ctrl)
		{
			// Both fields are zero only on the first call after GetPoint, so the offset is added
			// once, at the control itself. Each recursive call then adds a parent's location.
			// Example: a TextBox at (10,5) inside a panel at (20,30), with X=50 and Y=-40, gives
			// (60,-35) and then (80,-5).
			if(LocationX == 0 && LocationY == 0)
			{
				LocationX = ctrl.Location.X + X;
				LocationY = ctrl.Location.Y + Y;
			}
			else
			{
                LocationX += ctrl.Location.X ;
                LocationY += ctrl.Location.Y ;
			}
			
			if(ctrl.Parent!=null && ctrl.Parent!=parentForm)
			{
				GetPointForeach(ctrl.Parent);
			}
		}
		private void FillSpan(Control ctrlChild ,Graphics g)
		{
			// Any parent other than the form, a DataGridViewEx, a GroupBox, a DataGridView or a
			// Panel is assumed to be a TableLayoutPanel; another parent type would make the cast
			// below throw.
			if(ctrlChild.Parent != parentForm && ctrlChild.Parent.GetType().ToString()!= "BuildLandControlLibrary.DataGridViewEx" && ctrlChild.Parent.GetType().ToString() != "System.Windows.Forms.GroupBox" && ctrlChild.Parent.GetType().ToString() != "System.Windows.Forms.DataGridView" && ctrlChild.Parent.GetType().ToString() !="System.Windows.Forms.Panel")
			{
				
				TableLayoutPanel tlp = (TableLayoutPanel)ctrlChild.Parent;
				// LocationX/LocationY now hold the panel's top-left corner; the locals below
				// shadow them so the fields stay unchanged.
				GetPoint(tlp);								//先获取坐标					
				TableLayoutPanelCellPosition tlpPosition = tlp.GetPositionFromControl(ctrlChild);
				int columnSpan = tlp.GetColumnSpan(ctrlChild);
				int rowSpan = tlp.GetRowSpan(ctrlChild);
				// Only merged cells need blanking, plus the two BaseFarm controls, which are
				// always filled.
				if(columnSpan>1||rowSpan>1 || ctrlChild.Name == "labelBaseFarm" || ctrlChild.Name == "tbBaseFarm")
				{
					
					int row = tlpPosition.Row;
					int column = tlpPosition.Column;
					// The half-pixel start, together with the -1 initial width and height, keeps
					// the white fill just inside the surrounding grid lines.
					float LocationX = this.LocationX + float.Parse("0.5");
					float LocationY = this.LocationY + float.Parse("0.5");
					// Row and column styles are treated as absolute pixel sizes; their sums give
					// the cell origin.
					for(int i=0; i<row; i++)
					{
						 LocationY += tlp.RowStyles[i].Height;
					}
					for(int j=0; j<column; j++)
					{
						LocationX += tlp.ColumnStyles[j].Width;
					}
					float width = float.Parse("-1");
					float height = float.Parse("-1");
					for(int i=0; i < tlp.RowStyles.Count; i++)
					{
						if(i >= row && i< row+rowSpan)
						{
							// The last row gets whatever panel height the other rows leave.
							// Example: height 100 with rows 30/30/30 gives the last row 40, so row
							// 1 spanning 2 rows yields -1+30+40 = 69.
							if(i == tlp.RowStyles.Count-1)
							{
								float sumHeight = tlp.Height;
								for(int j=0; j<tlp.RowStyles.Count-1; j++)
								{
									sumHeight -= tlp.RowStyles[j].Height;
								}
								height+=sumHeight;
							}
							else
							height += tlp.RowStyles[i].Height;
							
						}
					}
					for(int i=0; i < tlp.ColumnStyles.Count; i++)
					{
						if(i >= column && i< column+columnSpan)
						{
							// As with rows, the last column takes the panel width minus all other
							// column widths.
							if(i == tlp.ColumnStyles.Count-1)
							{
								float sumWidth = tlp.Width;
								for(int j=0; j<tlp.ColumnStyles.Count-1; j++)
								{
									sumWidth -= tlp.ColumnStyles[j].Width;
								}
								width+=sumWidth;
							}
							else
							width += tlp.ColumnStyles[i].Width;
						}
					}
					if(ctrlChild.Name == "labelBaseFarm"||ctrlChild.Name == "tbBaseFarm")
					{
						// BaseFarm fills start one pixel further left than other fills.
						g.FillRectangle( new SolidBrush(Color.White),LocationX-1,LocationY,float.Parse(width.ToString()),float.Parse(height.ToString()));
                    }
                    else
                    {
                        g.FillRectangle(new SolidBrush(Color.White), LocationX, LocationY, float.Parse(width.ToString()), float.Parse(height.ToString()));
				    }
				}
            }
		}
	
		/// <summary>
		/// 获取坐标  传入控件，清空LocationX，LocationY，执行GetPointForeach（）方法
		/// </summary>
		/// <param name="ctrl"></param>
		private void GetPoint(Control ctrl)
		{
			LocationX = 0;
			LocationY = 0;
			GetPointForeach(ctrl);
		}
		/// <summary>
		/// 显示窗体内的标签，Label 写字，DataGridView 画出表格，TableLayerPanel 画出外部矩形中间线, GroupBox 写字，TextBox 写字，ComboBox 选中项写到ComboBox方框中
		/// </summary>
		/// <param name="ctrl"></param>
		/// <param name="g"></param>
		private void FindControls(Control ctrl, Graphics g)
		{
			// These three trackers are local, so each recursion level (each container) starts
			// fresh. sumY is shared between the grid drawing and the land-class text row logic
			// below.
			int WriteInvest = 1;
            float sumY = 0;                                                      //面积总计的每一行文本为一组，一组文本只处理一次，
            float tbunderlineY = 0;     //判断文本下划线的条件     
			foreach(Control CtrlChild in ctrl.Controls)				//遍历该窗口下的控件
			{

				//打印用地面积分析表
				if(parentForm.Name == "BL_LandTotal_Class" && CtrlChild.Name == "label1")
				{
					break;
				}

                // Again a break, so every sibling after these controls is skipped as well.
                if (CtrlChild.Name == "tbCtnName" || CtrlChild.Name == "tbTownName")  //新加控件，现在没用过所以此处去掉，影响生成
                {
                    break;
                }
                
                //打印边框线
                FillSpan(CtrlChild,g);
                // Uses the short type name after the last dot, so types from other namespaces
                // (TextBoxEx) match by name alone.
                string CtrlName = CtrlChild.GetType().ToString().Substring(CtrlChild.GetType().ToString().LastIndexOf(".")+1);
				Pen pen1 = new Pen(Color.Black,1);
				float sumWidth = 0;
				float sumHeight = 0;
				// A new centred format is made for each control, so the Near alignment set in the
				// TextBox branch does not carry over to the next control.
				StringFormat sf = new StringFormat();
				sf.FormatFlags = StringFormatFlags.DisplayFormatControl;
				sf.Alignment = StringAlignment.Center;
				sf.LineAlignment = StringAlignment.Center;
				Font font = new Font("仿宋_GB2312",10);  //设置字号
				switch(CtrlName)
				{
                        case "DataGridView":			//输出表格当前单元格值，优化后可以计算出窗体中表格的位置，大小	
							DataGridView dgv = (DataGridView)CtrlChild;
							// Only visible columns count toward the width, so the horizontal lines
							// match the printed columns.
							int columnTotalWidth = 0;      //横线的坐标应一致，所以进行表格宽度计算
							int rowTotalHeight = 0;         
							for(int i=0; i < dgv.Columns.Count; i ++)
							{
								if(dgv.Columns[i].Visible)
								columnTotalWidth += dgv.Columns[i].Width;
							}
							for(int j=0; j < dgv.Rows.Count; j++)
							{
								rowTotalHeight += dgv.Rows[j].Height;
							}
							// The header band is a fixed 20 pixels and is added to the row total
							// for the outer rectangle.
							int headerHeight = 20;           //行列标题一般与行高相同
							rowTotalHeight += headerHeight;     //每一行的高度之和
						
							GetPoint(dgv);
							g.DrawRectangle(pen1,LocationX,LocationY,columnTotalWidth,rowTotalHeight);
							// sumY starts at the header's bottom edge and moves down by each row
							// height to place the row separator lines.
							sumY = LocationY+headerHeight;
							g.DrawLine(pen1,LocationX,sumY,LocationX + columnTotalWidth,sumY);
							float headerWidth = LocationX;
							int isWrite = 0;
							for(int i=0; i<dgv.Columns.Count; i++)
							{
								if(dgv.Columns[i].Visible)
								{
								rectangF = new RectangleF(headerWidth,LocationY,dgv.Columns[i].Width,headerHeight);
								g.DrawString(dgv.Columns[i].HeaderText,font,new System.Drawing.SolidBrush(System.Drawing.Color.Black),rectangF,new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.DisplayFormatControl));
									isWrite = 1;
							    if(isWrite == 1)
								headerWidth += dgv.Columns[i].Width;
								}
							}
							isWrite = 0;
						
							// Holds the top Y of the current row, despite its name; row 0 starts
							// at the header bottom, and later rows advance by their own height.
							// Example: LocationY 100 with 22-pixel rows gives row tops at 120 and
							// 142.
							float itemWidth = LocationY + headerHeight;
							for(int j=0; j<dgv.Rows.Count; j++)
							{
								headerWidth = LocationX;
								sumY += dgv.Rows[j].Height;
								g.DrawLine(pen1,LocationX,sumY,LocationX + columnTotalWidth,sumY);
								if(j>0)
								itemWidth += dgv.Rows[j].Height;
								for(int i=0; i<dgv.Columns.Count; i++)
								{
									if(dgv.Columns[i].Visible)
									{
									rectangF = new RectangleF(headerWidth,itemWidth,dgv.Columns[i].Width,dgv.Rows[j].Height);
									// Convert.ToString turns a null cell value into an empty
									// string, so empty cells print nothing.
									g.DrawString(Convert.ToString(dgv.Rows[j].Cells[i].Value),font,new System.Drawing.SolidBrush(System.Drawing.Color.Black),rectangF,new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.DisplayFormatControl));
									isWrite =1;
									if(isWrite ==1)
									headerWidth += dgv.Columns[i].Width;
									}
								}
							}
							//画竖线
							for(int i=0; i<dgv.Columns.Count; i++)
							{
								if(dgv.Columns[i].Visible)
								{
								// sumWidth runs across the visible columns; a line is drawn at
								// each one's right edge, including the last, which overlaps the
								// outer rectangle.
								if(sumWidth == 0)
								{
									sumWidth = LocationX + dgv.Columns[i].Width;
								}
								else
									sumWidth += dgv.Columns[i].Width;
								g.DrawLine(pen1,sumWidth,LocationY,sumWidth,LocationY+rowTotalHeight);
								}
							}
							break;
						
						case "ComboBox":
							ComboBox cb = (ComboBox)CtrlChild;
							GetPoint(cb);
							 rectangF = new RectangleF(LocationX,LocationY,cb.Width,cb.Height);
							 // ComboBox and DateTimePicker text is drawn in the control's own font
							 // inside its bounds, unlike most other controls, which use the fixed
							 // 10-point font.
							 g.DrawString(cb.Text,cb.Font,new System.Drawing.SolidBrush(System.Drawing.Color.Black),rectangF,new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.DisplayFormatControl));
							
							 break;

						case "GroupBox":					//建筑面积写到GroupBox
							GroupBox gbox = (GroupBox)CtrlChild;
						    GetPoint(gbox);
							// The group caption goes into a fixed 100×20 box at the group's
							// top-left corner.
							rectangF = new RectangleF(LocationX,LocationY,100,20);  
							g.DrawString(gbox.Text,font,new System.Drawing.SolidBrush(System.Drawing.Color.Black),rectangF,new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.DisplayFormatControl));
							break;

						case "DateTimePicker":
							DateTimePicker dtp = (DateTimePicker)CtrlChild;
							GetPoint(dtp);
							rectangF = new RectangleF(LocationX,LocationY,dtp.Width,dtp.Height);
							g.DrawString(dtp.Text,dtp.Font,new System.Drawing.SolidBrush(System.Drawing.Color.Black),rectangF,new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.DisplayFormatControl));


							break;
						case "Label":
							Label lbl = (Label)CtrlChild;
							GetPoint(lbl);
							 string lblText="";
							
							 // On BL_PROJ_APP, these two labels print replacement text with fixed
							 // spacing instead of their own Text.
							 if (this.parentForm.Name.Equals("BL_PROJ_APP"))
							 {
								 if (lbl.Name.Equals("lbProName"))
								 {
									 lblText = "项     目       名     称 ";
								 }
								 else if (lbl.Name.Equals("lbProAddress"))
								 {
									 lblText = "项目拟建        地    点";
								 }
								 else
								 {
									 lblText = lbl.Text;
								 }
							 }
							 else
							 {
								 lblText = lbl.Text;
							 }
							if (lbl.Name.Equals("lbTitle"))
							{
								// The title uses the label's own font and moves by form: down 8
								// and 10 wider on the two land-class forms, and up 30 on
								// BL_PROJ_APP.
								if ((parentForm.Name == "BL_Land_Class" || parentForm.Name == "BL_LandTotal_Class") && lbl.Name == "lbTitle")	//这里不知道为什么+8代表+0.8cm
									rectangF = new RectangleF(LocationX, LocationY + 8, lbl.Width + 10, lbl.Height);
								else if (parentForm.Name == "BL_PROJ_APP" && lbl.Name == "lbTitle")
								{
									rectangF = new RectangleF(LocationX, LocationY - 30, lbl.Width, lbl.Height);
								}
								else
									rectangF = new RectangleF(LocationX, LocationY, lbl.Width, lbl.Height);
								g.DrawString(lblText, lbl.Font, new System.Drawing.SolidBrush(System.Drawing.Color.Black), rectangF, sf);
							}
							else if (lbl.Name == "labelBaseFarm")      //地用根据用地单位性质来
							{
                                rectangF = new RectangleF(LocationX, LocationY, lbl.Width, lbl.Height);              //labelBaseFarm 地用情况一栏
							  g.DrawString("("+lblText+")", font, new System.Drawing.SolidBrush(System.Drawing.Color.Black), rectangF, sf);

							}

                            else if (lbl.Name != "lbCityFalse" && lbl.Name != "lbTownFalse" && lbl.Name != "lbTitle") //输出标签的值  （市，镇政府）不输出
							{
								rectangF = new RectangleF(LocationX, LocationY, lbl.Width, lbl.Height);
									g.DrawString(lblText,font,new System.Drawing.SolidBrush(System.Drawing.Color.Black),rectangF,sf);
							}
							break;

						case "TextBoxEx" :  //用于显示不规则物体的宽度
						case "TextBox":
							
                                // TextBoxEx reaches this cast too, so it must derive from TextBox.
                                TextBox tb = (TextBox)CtrlChild;     
                                GetPoint(tb);
                                string tbText = tb.Text.Replace("\r\n", "");   //去掉文本换行
                                SizeF stringSize = g.MeasureString(tbText, font);
                                // The text is wider than the box, so it is drawn left-aligned and
                                // wraps within the box.
                                if (tb.Width - stringSize.Width < 0)   //文本层级表分析时，1、item过长  2、xxxs 过多,分两种情况
                                {
                                    StringFormat stringFormat = new StringFormat();           //文本左对齐
                                    stringFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
                                    stringFormat.LineAlignment = StringAlignment.Center;
                                    // Estimates the wrapped line count. Convert.ToInt32 rounds to
                                    // nearest, so 250/100 = 2.5 becomes 2, plus 1 gives 3 lines;
                                    // with a 16-pixel line height, 48 > 30 for a 30-pixel-high
                                    // box, so the 9-point font is used.
                                    if ((Convert.ToInt32(stringSize.Width / tb.Width) + 1) * stringSize.Height > tb.Height)   //item过长   if(每行高度*行数》高度)
                                    {
                                        Font fontItem = new Font("仿宋_GB2312", 9);           //文本过长时改变字体大小
                                        SizeF sf2 = g.MeasureString(tbText, fontItem);
                                        rectangF = new RectangleF(LocationX, LocationY, tb.Width, tb.Height);
                                        g.DrawString(tbText, fontItem, new System.Drawing.SolidBrush(System.Drawing.Color.Black), rectangF, stringFormat);
                                    }
                                    else                   //个数过长
                                    {
                                        rectangF = new RectangleF(LocationX, LocationY, tb.Width, tb.Height);
                                        g.DrawString(tbText, font, new System.Drawing.SolidBrush(System.Drawing.Color.Black), rectangF, stringFormat);
                                    }

                                }
                                else
                                {
                                    if (tb.Name == "tbBaseFarm")          //地用根据用地单位性质来
                                    {
                                        // Drawn in parentheses, shifted 8 pixels left, in a box 15
                                        // pixels wider than the text.
                                        rectangF = new RectangleF(LocationX - 8, LocationY, stringSize.Width + 15, tb.Height);            //tbBaseFarm 地用情况一栏
                                        g.DrawString("(" + tbText + ")", font, new System.Drawing.SolidBrush(System.Drawing.Color.Black), rectangF, sf);
                                    }
                                    else if (tb.Name == "tbInfieldArea")           //内部调地面积，中间位置D2
                                    {
                                        // Right-aligns the text with a 4-pixel margin from the
                                        // box's right edge.
                                        rectangF = new RectangleF(LocationX + (tb.Width - stringSize.Width) - 4, LocationY, stringSize.Width, tb.Height);
                                        g.DrawString(tbText, tb.Font, new System.Drawing.SolidBrush(System.Drawing.Color.Black), rectangF, sf);
                                    }
                                    else if (parentForm.Name.Equals("BL_LandTotal_Class") || parentForm.Name.Equals("BL_Land_Class"))
                                    {
                                        sf.Alignment = System.Drawing.StringAlignment.Near;
                                        if (CtrlName == "TextBoxEx" && tbText != "面积总计" && sumY != LocationY)
                                        {
                                            // WriteInvest is recomputed only when this box is on a
                                            // different row from the recorded one; otherwise the
                                            // previous value carries over. Example: a recorded Y
                                            // of 200 and a LocationY of 242 give 1 + 42/21 = 3.
                                            if (LocationY != tbunderlineY && tbunderlineY != 0)
                                                WriteInvest = 1 + (int)(((LocationY - tbunderlineY) / 21));
                                            // The text is vertically centred, then lifted by
                                            // WriteInvest × 0.9, so rows further below the
                                            // recorded row are raised a little more.
                                            rectangF = new RectangleF(LocationX, (LocationY - WriteInvest * float.Parse("0.9")) + (tb.Height - stringSize.Height) / 2, tb.Width, stringSize.Height);   //设定打印文本区域（从左下角开始写）
                                            // Only a value of 1 records the row Y, so the first
                                            // row reached stays the reference.
                                            if (WriteInvest == 1)
                                                tbunderlineY = LocationY;                           //判断行数，处于同一行的文本下划线只打印一次
                                        }
                                        else
                                        {
                                            if (tbText == "面积总计")
                                                sumY = LocationY;
                                            rectangF = new RectangleF(LocationX + (tb.Width - stringSize.Width) / 2, LocationY + (tb.Height - stringSize.Height) / 2, tb.Width - (tb.Width - stringSize.Width) / 2, stringSize.Height);
                                        }
                                        g.DrawString(tbText, font, new System.Drawing.SolidBrush(System.Drawing.Color.Black), rectangF, sf);
                                    }
                                    else
                                    {
                                        rectangF = new RectangleF(LocationX, LocationY, tb.Width, tb.Height);
                                        g.DrawString(tbText, font, new System.Drawing.SolidBrush(System.Drawing.Color.Black), rectangF, sf);
                                    }
                                }
	

							break;
						
						case "TableLayoutPanel":     //显示里面的横向和纵向并描出外部矩线
							//get rectangle
							TableLayoutPanel tlp = (TableLayoutPanel)CtrlChild;
							GetPoint(tlp);
							g.DrawRectangle(pen1,LocationX,LocationY,tlp.Width,tlp.Height);
							
							// Lines are drawn only between rows and between columns; the outer
							// edges come from the rectangle above. sumHeight and sumWidth start at
							// zero for each control.
							for(int i=0; i < tlp.RowStyles.Count - 1; i++)
							{
								if(sumHeight == 0)
								{
									sumHeight = LocationY + tlp.RowStyles[i].Height;
								}
								else
									sumHeight += tlp.RowStyles[i].Height;
								g.DrawLine(pen1, LocationX, sumHeight, LocationX + tlp.Width, sumHeight);
							}
							for(int i=0; i < tlp.ColumnStyles.Count - 1; i ++)
                            {
                                if (sumWidth == 0)
                                {
                                    sumWidth = LocationX + tlp.ColumnStyles[i].Width;
                                }
                                else
                                    sumWidth += tlp.ColumnStyles[i].Width;
                                g.DrawLine(pen1, sumWidth, LocationY, sumWidth, LocationY + tlp.Height);
							}
							break;
				}
				// Children are drawn after their container, so they appear on top and their
				// FillSpan calls can blank the container's grid lines.
				if(CtrlChild.Controls.Count !=0 )            //递归
				{
					FindControls(CtrlChild,g);
				}
			}
		}
	}
}
