/*
 * Asks what to do with an imported item whose name already exists. Each of the four buttons stores
 * the matching FormImportConflictResult and closes the form; Replace, Combine and Skip close with
 * OK, while Abort closes with Abort. The caller sets ItemName before showing the form, then reads
 * Result and ApplyToAll to handle this item and, if asked, all later ones.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Matrox.Controls;

namespace MonitorManager
{
	public enum FormImportConflictResult
	{
		Replace,
		Combine,
		Skip,
		Abort
	}

	public partial class FormImportConflict : System.Windows.Forms.Form
	{
		public FormImportConflict()
		{
			InitializeComponent();
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Public properties
		public FormImportConflictResult Result
		{
			get
			{
				return mResult;
			}
		}

		/// <summary>
		/// Kept in step by the check box's CheckedChanged handler and not read from the control.
		/// </summary>
		public bool ApplyToAll
		{
			get
			{
				return mApplyToAll;
			}
		}

		/// <summary>
		/// Write-only; it just sets the label text naming the conflicting item.
		/// </summary>
		public string ItemName
		{
			set
			{
				LabelItem.Text = value;
			}
		}
		#endregion
		#region EventHandler
		private void ImageLinkReplace_Click(object sender, System.EventArgs e)
		{
			mResult = FormImportConflictResult.Replace;
			DialogResult = DialogResult.OK;
		}

		private void ImageLinkCombine_Click(object sender, System.EventArgs e)
		{
			mResult = FormImportConflictResult.Combine;
			DialogResult = DialogResult.OK;
		}

		private void ImageLinkSkip_Click(object sender, System.EventArgs e)
		{
			mResult = FormImportConflictResult.Skip;
			DialogResult = DialogResult.OK;
		}

		private void ImageLinkAbort_Click(object sender, System.EventArgs e)
		{
			mResult = FormImportConflictResult.Abort;
			// Abort maps to DialogResult.Abort, so a caller can stop on the dialog result alone.
			DialogResult = DialogResult.Abort;
		}

		private void CheckBoxApplyToAll_CheckedChanged(object sender, System.EventArgs e)
		{
			mApplyToAll = CheckBoxApplyToAll.Checked;
		}
		#endregion

		#region Private members
		private bool mApplyToAll = false;
		/// <summary>
		/// If the form is closed without a button, this keeps its default value Replace (0) while
		/// the dialog result is Cancel.
		/// </summary>
		private FormImportConflictResult mResult;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label LabelAlreadyExistDescription;
		private System.Windows.Forms.CheckBox CheckBoxApplyToAll;
		private System.Windows.Forms.Label LabelItem;
		private System.Windows.Forms.Label LabelQuestion;
		private Matrox.Controls.ImageLink ImageLinkReplace;
		private Matrox.Controls.ImageLink ImageLinkCombine;
		private Matrox.Controls.ImageLink ImageLinkSkip;
		private Matrox.Controls.ImageLink ImageLinkAbort;
		#endregion
	}
}
