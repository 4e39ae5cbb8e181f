using System;
using System.Windows.Forms;
using tether_dravonor;

namespace tether_dravonor
{
	/// <summary>
	/// FormatMemory フォーム
	/// </summary>
	public partial class FormatMemory : System.Windows.Forms.Form
	{
		/// <summary>
		/// FormatMemory コンストラクター
		/// </summary>
		public FormatMemory()
		{
			m_Init = false;

			//この呼び出しはデザイナーに必要です。
			InitializeComponent();
		}

		private bool	m_Init;

		public unsafe FFTCtrlSetUp* FFTCtrl;

		/// <summary>
		/// The set-up control and the slot (1 or 2) whose card OK formats; the message names the
		/// slot.
		/// </summary>
		public unsafe void SetCtrl(FFTBase* ctrl, int slot)
		{
			FFTCtrl = (FFTCtrlSetUp*)ctrl;
			memorySlotNo = slot;
			lbl_FormatMemory.Text = String.Format(lbl_FormatMemory.Text, slot);
			m_Init = true;
		}

		/// <summary>
		/// OKボタンイベントハンドラ
		/// </summary>
		private unsafe void buttonOK_Click(object sender, EventArgs e)
		{

			// Only slots 1 and 2 run a format. Any other value closes the dialog without touching
			// the card.
			switch (memorySlotNo)
			{
			case 1:
				// A nonzero result shows the error dialog modally. The form then closes either
				// way.
				if (FFTCtrlSetUp.SetupCtrl_ExecFormatMemory(FFTCtrl, 1u) != 0)
				{
					FormatMemoryError fmErr = new FormatMemoryError();
					fmErr.ShowDialog(this);
					fmErr.Dispose();
				}
				break;
			case 2:
				if (FFTCtrlSetUp.SetupCtrl_ExecFormatMemory(FFTCtrl, 2u) != 0)
				{
					FormatMemoryError fmErr = new FormatMemoryError();
					fmErr.ShowDialog(this);
					fmErr.Dispose();
				}
				break;
			default:
				Close();
				return;
			}

			Close();
		}


		/// <summary>
		/// 　CANCELボタンイベントハンドラ
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}


	}
}
