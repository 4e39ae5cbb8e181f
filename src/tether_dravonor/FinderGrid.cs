/*
 * Edits a frame guide of two line pairs and shows them in a preview picture. Load runs Init, which
 * allocates and sets up the native control block. Shown then runs Draw, which copies that block's
 * grid info into the sliders, check boxes and combo boxes. Control events redraw the labels and
 * the preview through DispPos and PaintLine. OK writes the controls back into the block and sends
 * it on. Dispose releases the block, so Init must run before any other method that reads FFTCtrl.
 */
#pragma warning disable 1591

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace tether_dravonor
{
	public partial class FinderGrid : System.Windows.Forms.Form
	{
		public FinderGrid()
		{
			m_Init = false;

			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 初期化
		/// </summary>
		private unsafe void Init()
		{
			// If allocation gives null, FFTCtrl stays null. Draw then shows default settings, and
			// OK only closes.
			FFTCtrl = (FFTCtrlFinderGridWindow*)FFTBase.New(sizeof(
				FFTCtrlFinderGridWindow));
			if (FFTCtrl != null)
			{
				// The init call's result replaces the pointer, so later calls use whatever it
				// returns.
				FFTCtrl = FFTCtrlFinderGridWindow.FinderGridWindow_Init(
					FFTCtrl);
			}
			else
			{
				FFTCtrl = null;
			}
			m_Init = true;
		}

		/// <summary>
		/// Shows the frame guide that the camera has: the lines' places (0 to 511 on both
		/// sliders), whether each pair is shown, their colour and transparency.
		/// </summary>
		private unsafe void Draw()
		{
			// The items are added only while the list is empty, so a second Draw does not
			// duplicate them. A colour with no resource string is listed by its index. The
			// transparency list gets nine entries, from 0 % to 100 % in steps of 12.5.
			if (cmbColor.Items.Count == 0)
			{
				ComponentResourceManager resources = new ComponentResourceManager(typeof(FinderGrid));
				for (int i = 0; i < 8; i++)
				{
					cmbColor.Items.Add(resources.GetString("Color." + i) ?? i.ToString());
				}
				for (int i = 0; i <= 8; i++)
				{
					cmbAlpha.Items.Add(String.Format("{0} %", i * 12.5));
				}
			}
			// The designer sets Maximum to 2, and Value cannot be set above Maximum. So the range
			// is widened first, and the stored positions are capped at 511.
			horizonSlider.Maximum = 511;
			verticalSlider.Maximum = 511;
			if (FFTCtrl != null)
			{
				m_pFrameGuideGridInfo = &FFTCtrl->gridInfo;
				horizonSlider.Value = Math.Min(m_pFrameGuideGridInfo->horizonPos, 511);
				verticalSlider.Value = Math.Min(m_pFrameGuideGridInfo->verticalPos, 511);
				chkHorizon.Checked = m_pFrameGuideGridInfo->horizonOn != 0;
				chkVertical.Checked = m_pFrameGuideGridInfo->verticalOn != 0;
				// An index outside the list leaves the current selection as it is.
				setColorPopupButton(m_pFrameGuideGridInfo->color);
				setAlphaPopupButton(m_pFrameGuideGridInfo->alpha);
			}
			else
			{
				// With no native block, the preview starts as index 7 (white in PaintLine) at 0 %
				// transparency.
				setColorPopupButton(7);
				setAlphaPopupButton(0);
			}
			// Each slider is enabled only when its check box is ticked, and PaintLine draws only
			// the pairs whose slider is enabled.
			horizonSlider.Enabled = chkHorizon.Checked;
			verticalSlider.Enabled = chkVertical.Checked;
			DispPos();
		}

		/// <summary>
		/// Sends the lines, colour and transparency shown to the camera, which then shows the
		/// lines as its frame guide.
		/// </summary>
		private unsafe void buttonOK_Click(object sender, EventArgs e)
		{
			if (FFTCtrl != null)
			{
				m_pFrameGuideGridInfo = &FFTCtrl->gridInfo;
				m_pFrameGuideGridInfo->horizonOn = chkHorizon.Checked ? 1 : 0;
				m_pFrameGuideGridInfo->horizonPos = horizonSlider.Value;
				m_pFrameGuideGridInfo->verticalOn = chkVertical.Checked ? 1 : 0;
				m_pFrameGuideGridInfo->verticalPos = verticalSlider.Value;
				// No selection (-1) is stored as 0.
				m_pFrameGuideGridInfo->color = Math.Max(cmbColor.SelectedIndex, 0);
				m_pFrameGuideGridInfo->alpha = Math.Max(cmbAlpha.SelectedIndex, 0);
				FFTCtrlFinderGridWindow.FinderGridWindow_SetFrameGuideGrid(FFTCtrl);
			}
			Close();
		}

		/// <summary>
		/// 座標を描画
		/// </summary>

		private void DispPos()
		{
			float wb;
			float hb;
			float wa;
			float ha;
			float pw = (float)horizonSlider.Value;
			float ph = (float)verticalSlider.Value;
			string txt;

			// Horizontal split: the lower value is (511 - pos) / 1024 as a percent. For pos 255
			// that gives 25 % / 75 %. Pos 511 gives 0, which is clamped to 0.1 / 99.9. Pos 0 gives
			// 49.9 / 50.097, and since 50.097 is below 50.2 it becomes 49.91 / 50.19.
			ha = 511 - pw;
			ha = (float)(ha * 100 * 1.0 / 1024);
			wa = (float)((1024 - (511 - pw)) * 100 * 1.0 / 1024);

			if (ha <= 0.1)
			{
				ha = (float)0.1;
				wa = (float)99.9;
			}
			if (wa < 50.2)
			{
				
				ha = (float)49.91;
				wa = (float)50.19;
			}

			// Vertical split: pos / 1024 as a percent. Pos 0 clamps to 0.1 / 99.9, and pos 511
			// ends at 49.91 / 50.19.
			hb = (float)ph;
			hb = (float)(hb * 100 * 1.0 / 1024);
			wb = (float)((1024 - ph) * 100 * 1.0 / 1024);

			if (hb < 0.1)
			{
				hb = (float)0.1;
				wb = (float)99.9;
			}
			if (wb < 50.2)
			{
				hb = (float)49.91;
				wb = (float)50.19;
			}

			// Digits are cut off, not rounded, after one decimal, so 50.19 shows as "50.1".
			txt = String.Format("{0}.{1} % / {2}.{3} %",
				(int)ha,
				(int)(ha * 10.0) % 10,
				(int)wa,
				(int)(wa * 10.0) % 10);

			lblHorizonPercent.Text = txt;

			txt = String.Format("{0}.{1} % / {2}.{3} %",
				(int)hb,
				(int)(hb * 10.0) % 10,
				(int)wb,
				(int)(wb * 10.0) % 10);

			lblVerticalPercent.Text = txt;

			PaintLine();
		}

		private void setAlphaPopupButton(int currentIndex)
		{
			if (currentIndex < cmbAlpha.Items.Count)
			{
				cmbAlpha.SelectedIndex = currentIndex;
			}
		}

		private void setColorPopupButton(int currentIndex)
		{
			if (currentIndex < cmbColor.Items.Count)
			{
				cmbColor.SelectedIndex = currentIndex;
			}
		}

		/// <summary>
		/// 外枠線プレビュー色設定変更 
		/// </summary>
		/// <param name="index">コンボボックスのインデックス</param>
		private void setGridPreviewAlpha(int index)
		{
		}
		/// <summary>
		/// 外枠線プレビュー色設定変更 
		/// </summary>
		/// <param name="index">コンボボックスのインデックス</param>
		private void setGridPreviewColor(int index)
		{
		}

		/// <summary>
		/// This sends the HD framing request and closes without writing the slider or combo values.
		/// </summary>
		private unsafe void btnHDFlaming_Click(object sender, EventArgs e) 
		{
			FFTCtrlFinderGridWindow.FinderGridWindow_EnabledHDFlamingControl(FFTCtrl);
			Close();	
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Close();	
		}	
		private void FinderGrid_Load(object sender, EventArgs e)
		{
			Init();	
		}
		private void FinderGrid_Shown(object sender, EventArgs e)
		{
			// This runs after Load, so Init has already set FFTCtrl.
			Draw();	
		}
		private void cmbColor_SelectionChangeCommitted(object sender, EventArgs e)
		{
			PaintLine();
		}
		private void cmbAlpha_SelectionChangeCommitted(object sender, EventArgs e)
		{
			PaintLine();
		}
		private void horizonSlider_Scroll(object sender, EventArgs e)
		{
			DispPos();	
		}
		private void verticalSlider_Scroll(object sender, EventArgs e)
		{
			DispPos();	
		}
		private void chkVertical_CheckedChanged(object sender, EventArgs e)
		{
			if(chkVertical.Checked)
			{
				verticalSlider.Enabled = true;	
			}
			else
			{
				verticalSlider.Enabled = false;	
			}
			PaintLine();
		}
		private void chkHorizon_CheckedChanged(object sender, EventArgs e)
		{
			if(chkHorizon.Checked)
			{
				horizonSlider.Enabled = true;	
			}
			else
			{
				horizonSlider.Enabled = false;	
			}
			PaintLine();
		}
		/// <summary>
		/// ライン描画 
		/// </summary>

		private void PaintLine()
		{
			int			pw;
			int			ph;
			int			alpha;
			Pen			pen;
			Graphics	g;
			Bitmap		bmp;
			Color	    SetColor;
			float		st_w, end_w, st_h, end_h;

			// Index 0 (0 %) gives alpha 255, index 4 gives 127, and index 8 gives 0. No selection
			// (-1) computes 286, which the clamp cuts to 255.
			alpha = (int)((100.0 - (float)cmbAlpha.SelectedIndex * 12.5) * 255 / 100.0);		/* 透過率		*/
			if (alpha < 0)
			{
				alpha = 0;
			}
			else if (alpha > 255)
			{
				alpha = 255;
			}

			SetColor = Color.Empty;

			// An index outside 0-7 leaves Color.Empty.
			switch (cmbColor.SelectedIndex)	/* ラインの色	*/
			{
				case 0: SetColor = Color.FromArgb(alpha, 12, 38, 63); break;
				case 1: SetColor = Color.FromArgb(alpha, 0, 0, 255); break;
				case 2: SetColor = Color.FromArgb(alpha, 0, 255, 0); break;
				case 3: SetColor = Color.FromArgb(alpha, 0, 255, 255); break;
				case 4: SetColor = Color.FromArgb(alpha, 255, 0, 0); break;
				case 5: SetColor = Color.FromArgb(alpha, 255, 0, 255); break;
				case 6: SetColor = Color.FromArgb(alpha, 255, 255, 0); break;
				case 7: SetColor = Color.FromArgb(alpha, 255, 255, 255); break;
			}



			// Unlike DispPos, a non-negative offset is increased by one here. For slider value
			// 255, pw is 257, which gives end_w 25.1 and st_w 74.9.
			pw = 511 - horizonSlider.Value;
			if (pw < 0)
			{
				pw = -pw;
			}
			else
			{
				pw = pw + 1;
			}
			ph = verticalSlider.Value;

			double s;

			s = pw;
			end_w = (float)(s * 100 * 1.0 / 1024);
			if (end_w < 0.1)
			{
				end_w = (float)0.1;
			}
			st_w = (float)((1024 - s) * 100 * 1.0 / 1024);
			if (st_w < 50.2)
			{
				st_w = (float)50.19;
			}
			
			double s2;
			s2 = ph;

			st_h = (float)(s2 * 100 * 1.0 / 1024);
			if (st_h < 0.1)
			{
				st_h = (float)0.1;
			}
			end_h = (float)((1024 - s2) * 100 * 1.0 / 1024);
			if (end_h < 50.2)
			{
				end_h = (float)50.19;
			}

			// Each redraw starts from a fresh copy of the resource image, so lines from earlier
			// redraws do not build up. The resource image itself is disposed once it has been
			// copied.
			using (Image source = (Image)new ComponentResourceManager(typeof(FinderGrid)).GetObject("imgGuidelineView.Image"))
				bmp = new Bitmap(source);

			g = Graphics.FromImage(bmp);

			g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;				/* 品質優先					*/
			g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;					/* 描画の品質に影響を与えない*/
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;						/* アンチエイリアス処理無効	*/

			pen = new Pen(SetColor, 1);
			/* 枠線	*/
			if (horizonSlider.Enabled == true)
			{
				// Percentages are scaled to rows 0-239, and the lines span x 0 to 359. For
				// example, 74.9 % maps to row 178.
				g.DrawRectangle(pen, 0, (int)(st_w * 239 / 100.0 - 0.5), 359, 1);
				g.DrawRectangle(pen, 0, (int)(end_w * 239 / 100.0 - 0.5), 359, 1);
			}
			/* 枠線	*/
			if (verticalSlider.Enabled == true)
			{
				// Vertical lines are scaled the same way, to columns 0-359 over rows 0-239.
				g.DrawRectangle(pen, (int)(st_h * 359 / 100.0 - 0.5), 0, 1, 239);
				g.DrawRectangle(pen, (int)(end_h * 359 / 100.0 - 0.5), 0, 1, 239);
			}
			if (g != null)
			{
				g.Dispose();
			}
			pen.Dispose();

			// The previous preview is released once the new one shows.
			Image previous = imgGuidelineView.Image;
			imgGuidelineView.Image = bmp;	/* プレビュー	*/
			if (previous != null)
				previous.Dispose();
		}
	}
}
#pragma warning restore 1591
