/*
 * Dialog that gathers log-generation filters: a date range, message types, an archive flag and a
 * file size in MB. Pressing OK runs isValidData, which writes the results into public fields that
 * the caller reads once the form closes. Load clears those fields and then calls Reset to restore
 * the controls to their defaults. Checking the first list entry, "ALL", checks or unchecks every
 * other entry.
 */
using System;
using System.Text;
using System.Windows.Forms;
namespace LogWriter
{
	public partial class GenerateLogFile : Form
	{
		public GenerateLogFile() => this.InitializeComponent();

		private void btnCancel_Click(object sender, EventArgs e) => this.Close();

		/// <summary>
		/// The form closes only on valid input, so a failed check leaves the dialog open for
		/// correction.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (this.isValidData())
			{
				this.Close();
			}
		}

		private bool isValidData()
		{
			bool result = true;
			this.nFromTicks = this.dtFrom.Value.Ticks;
			// From today onward the picked time is kept. An earlier day is pushed to its last
			// second: midnight plus 86399 seconds gives 23:59:59.
			if (this.dtTo.Value.Date >= DateTime.Today)
			{
				this.nToTicks = this.dtTo.Value.Ticks;
			}
			else
			{
				this.nToTicks = this.dtTo.Value.Date.AddSeconds(86399.0).Ticks;
			}
			// A reversed range clears every date output before the dialog stays open.
			if (this.nFromTicks > this.nToTicks)
			{
				this.sFromDate = string.Empty;
				this.sToDate = string.Empty;
				this.nFromTicks = 0L;
				this.nToTicks = 0L;
				result = false;
				MessageBox.Show(base.Owner, "From Date should be less than To Date ", "LogWriter", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return result;
			}
			this.sFileType = string.Empty;
			StringBuilder stringBuilder = new StringBuilder();
			// Index 0 ("ALL") is never listed, only single types. For example, checked indices 0,
			// 2 and 5 give "2,5".
			foreach (int i in this.chkLstBxFileTypes.CheckedIndices)
			{
				if (i != 0 && stringBuilder.Length > 0)
				{
					stringBuilder.Append(",").Append(i.ToString());
				}
				else if (i != 0)
				{
					stringBuilder.Append(i.ToString());
				}
			}
			this.sFileType = stringBuilder.ToString();
			// sFileType stays non-empty only when the whole validation passes.
			if (this.sFileType.Length <= 0)
			{
				result = false;
				MessageBox.Show(base.Owner, "Kindly select value to generate the Log ", "LogWriter", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return result;
			}
			this.bFromArchive = this.chkFromLogTables.Checked;
			this.sFromDate = this.dtFrom.Value.Date.ToString("yyyyMMdd");
			this.sToDate = this.dtTo.Value.Date.ToString("yyyyMMdd");
			short nFileSize = 0;
			// A positive number replaces the size and zero is ignored. Text that will not parse,
			// such as an empty box, is overwritten with the current size.
			if (short.TryParse(this.txtFileSize.Text, out nFileSize))
			{
				if (nFileSize > 0)
				{
					this.nFileSizeinMB = nFileSize;
				}
			}
			else
			{
				this.txtFileSize.Text = this.nFileSizeinMB.ToString();
			}
			// A single-day range is reported as an empty sToDate.
			if (this.sFromDate == this.sToDate)
			{
				this.sToDate = string.Empty;
			}
			return result;
		}

		public void GetFilterParam()
		{
		}

		private void chkLstBxFileTypes_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (e.Index == 0)
			{
				// ItemCheck fires before the state changes, so NewValue holds the coming state.
				if (e.NewValue == CheckState.Checked)
				{
					this.SetResetCheckedItem(true);
				}
				else
				{
					this.SetResetCheckedItem(false);
				}
			}
		}

		private void SetResetCheckedItem(bool bIsChecket)
		{
			for (int nIndex = 1; nIndex < this.chkLstBxFileTypes.Items.Count; nIndex++)
			{
				this.chkLstBxFileTypes.SetItemChecked(nIndex, bIsChecket);
			}
		}

		private void SetResetParentCheckedItem(bool bIsChecket)
		{
			// Unchecking changes CheckedIndices, so the loop runs over a copy of it.
			int[] arrChecked = new int[this.chkLstBxFileTypes.CheckedIndices.Count];
			this.chkLstBxFileTypes.CheckedIndices.CopyTo(arrChecked, 0);
			foreach (int nIndex in arrChecked)
			{
				// CheckedIndices ascend, so a checked 0 comes first. Setting it fires ItemCheck,
				// which then handles entries 1 onward, so the loop stops.
				if (nIndex == 0)
				{
					this.chkLstBxFileTypes.SetItemChecked(nIndex, bIsChecket);
					break;
				}
				this.chkLstBxFileTypes.SetItemChecked(nIndex, bIsChecket);
			}
		}

		private void GenerateLogFile_Load(object sender, EventArgs e)
		{
			this.sFromDate = string.Empty;
			this.sToDate = string.Empty;
			this.nFromTicks = 0L;
			this.nToTicks = 0L;
			this.sFileType = string.Empty;
			if (this.bFromArchive)
			{
				this.chkFromLogTables.Checked = true;
			}
			else
			{
				this.chkFromLogTables.Checked = false;
			}
			// Reset runs last, so the archive box and bFromArchive always start cleared.
			this.Reset();
		}

		private void Reset()
		{
			this.bFromArchive = false;
			this.chkFromLogTables.Checked = false;
			this.dtFrom.Value = DateTime.Today;
			this.dtTo.Value = DateTime.Now;
			this.SetResetParentCheckedItem(false);
			this.chkLstBxFileTypes.SelectedIndex = -1;
		}

		private void txtFileSize_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only digits and backspace pass, and input stops at three characters, so the value
			// stays at most 999 and fits a short.
			if (e.KeyChar != '\b' && (e.KeyChar < '0' || e.KeyChar > '9'))
			{
				e.Handled = true;
			}
			if (e.KeyChar != '\b' && this.txtFileSize.Text.Length > 2)
			{
				e.Handled = true;
			}
		}
	}
}
