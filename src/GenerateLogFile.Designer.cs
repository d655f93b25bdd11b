using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace LogWriter
{
	public partial class GenerateLogFile : Form
	{
		private IContainer components;

		private CheckedListBox chkLstBxFileTypes;

		private Button btnOK;

		private Button btnCancel;

		private DateTimePicker dtFrom;

		private DateTimePicker dtTo;

		private Label lblFrom;

		private Label label2;

		private CheckBox chkFromLogTables;

		private TextBox txtFileSize;

		private Label label1;

		/// <summary>
		/// Set only when validation passes; the two tick values are reset to zero if From is after
		/// To.
		/// </summary>
		public long nFromTicks;

		public long nToTicks;

		public bool bFromArchive;

		/// <summary>
		/// Dates use yyyyMMdd; sToDate is left empty when both dates fall on the same day.
		/// </summary>
		public string sFromDate = string.Empty;

		public string sToDate = string.Empty;

		public string sFileType = string.Empty;

		/// <summary>
		/// Kept at 250 unless a positive value is entered.
		/// </summary>
		public short nFileSizeinMB = 250;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(GenerateLogFile));
			this.chkLstBxFileTypes = new CheckedListBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.dtFrom = new DateTimePicker();
			this.dtTo = new DateTimePicker();
			this.lblFrom = new Label();
			this.label2 = new Label();
			this.chkFromLogTables = new CheckBox();
			this.txtFileSize = new TextBox();
			this.label1 = new Label();
			base.SuspendLayout();
			this.chkLstBxFileTypes.CheckOnClick = true;
			this.chkLstBxFileTypes.FormattingEnabled = true;
			this.chkLstBxFileTypes.Items.AddRange(new object[]
			{
				"ALL",
				"NetNet Request",
				"NetNet Response",
				"OMS Request",
				"OMS Response",
				"BCast Request",
				"BCast Response"
			});
			this.chkLstBxFileTypes.Location = new System.Drawing.Point(13, 93);
			this.chkLstBxFileTypes.Name = "chkLstBxFileTypes";
			this.chkLstBxFileTypes.Size = new Size(253, 109);
			this.chkLstBxFileTypes.TabIndex = 5;
			this.chkLstBxFileTypes.ItemCheck += new ItemCheckEventHandler(this.chkLstBxFileTypes_ItemCheck);
			this.btnOK.Location = new System.Drawing.Point(122, 208);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(69, 23);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "&Ok";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new System.Drawing.Point(197, 208);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(69, 23);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.dtFrom.Location = new System.Drawing.Point(52, 35);
			this.dtFrom.Name = "dtFrom";
			this.dtFrom.Size = new Size(214, 20);
			this.dtFrom.TabIndex = 2;
			this.dtTo.Location = new System.Drawing.Point(52, 67);
			this.dtTo.Name = "dtTo";
			this.dtTo.Size = new Size(214, 20);
			this.dtTo.TabIndex = 4;
			this.lblFrom.AutoSize = true;
			this.lblFrom.Location = new System.Drawing.Point(13, 39);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new Size(39, 13);
			this.lblFrom.TabIndex = 1;
			this.lblFrom.Text = "From : ";
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(13, 67);
			this.label2.Name = "label2";
			this.label2.Size = new Size(29, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "To : ";
			this.chkFromLogTables.AutoSize = true;
			this.chkFromLogTables.Location = new System.Drawing.Point(52, 8);
			this.chkFromLogTables.Name = "chkFromLogTables";
			this.chkFromLogTables.Size = new Size(88, 17);
			this.chkFromLogTables.TabIndex = 0;
			this.chkFromLogTables.Text = "From Archive";
			this.chkFromLogTables.UseVisualStyleBackColor = true;
			this.txtFileSize.Location = new System.Drawing.Point(235, 6);
			this.txtFileSize.Name = "txtFileSize";
			this.txtFileSize.Size = new Size(29, 20);
			this.txtFileSize.TabIndex = 8;
			this.txtFileSize.Text = "250";
			this.txtFileSize.KeyPress += new KeyPressEventHandler(this.txtFileSize_KeyPress);
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(169, 8);
			this.label1.Name = "label1";
			this.label1.Size = new Size(65, 13);
			this.label1.TabIndex = 9;
			this.label1.Text = "File Size MB";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(276, 235);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.txtFileSize);
			base.Controls.Add(this.chkFromLogTables);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.lblFrom);
			base.Controls.Add(this.dtTo);
			base.Controls.Add(this.dtFrom);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.chkLstBxFileTypes);
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.Name = "GenerateLogFile";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Generate Log File";
			base.Load += new EventHandler(this.GenerateLogFile_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
