/*
 * Event handlers for the project settings dialog, which moves settings between its controls and
 * the shared SiteMap.This object. OK validates the controls, copies every control and form
 * property into SiteMap.This, then calls GetSettings and InitListView; Cancel copies the other way
 * and calls SetSettings, so the controls show the stored values again. The date format and time
 * zone handlers write SiteMap.This.DateTimeFullFormat as soon as the selection changes, before OK
 * or Cancel is pressed. Each list editor follows one pattern: the selection count drives its
 * buttons and context menu, add and edit open a modal dialog that is given the list, and remove
 * deletes the first selected item repeatedly.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using ES.Controls;
using BELVOVEX.NET;

namespace BrareDor
{
	public partial class ProjectSettingForm : System.Windows.Forms.Form
	{
		#region OnCheckedChanged
		private void OnCheckedChangedUseDefPriority(object sender, System.EventArgs e)
		{
			// The priority spinner can be used only while its check box is ticked; the stored
			// value is not changed here.
			this.numericUpDownDefPriority.Enabled = this.checkBoxUseDefPriority.Checked;
		}
		private void OnCheckedChangedUseDefFreq(object sender, System.EventArgs e)
		{
			this.comboBoxDefChangeFreq.Enabled = this.checkBoxDefChangeFreq.Checked;
		}
		
		/// <summary>
		/// The combo index picks a format string, which goes to the date picker and straight to
		/// SiteMap.This.DateTimeFullFormat, so the shared value changes before OK. Cancel does not
		/// write DateTimeFullFormat back directly, and OK later overwrites it with the form's own
		/// DateTimeFullFormat property.
		/// </summary>
		private void OnSelectedIndexChangedDateTimeFormat(object sender, System.EventArgs e)
		{
			string customDateTimeFormat = null;
			customDateTimeFormat = CustomDateTime.GetDateTimeFormatString(this.comboBoxDateTimeFormat.SelectedIndex,false);
			this.dateTimePickerDefLastModified.CustomFormat = customDateTimeFormat;
			SiteMap.This.DateTimeFullFormat = customDateTimeFormat;
		}
		private void OnCheckedChangedCustomRadio(object sender, System.EventArgs e)
		{
			// The last-modified date picker is editable only while that radio button is checked;
			// the other choice leaves it greyed out.
			this.dateTimePickerDefLastModified.Enabled = this.radioButtonCurent.Checked;
		}
		/// <summary>
		/// The static CustomDateTime.GMTValue is set from the selected time zone text before the
		/// format is rebuilt from the date format combo's current index. SelectedItem must not be
		/// null, or ToString throws.
		/// </summary>
		private void OnSelectedIndexChangedTimeZone(object sender, System.EventArgs e)
		{
			string customDateTimeFormat = null;
			CustomDateTime.GMTValue = CustomDateTime.GetGMTstringFromSrting(this.comboBoxTimeZone.SelectedItem.ToString());
			customDateTimeFormat = CustomDateTime.GetDateTimeFormatString(this.comboBoxDateTimeFormat.SelectedIndex,false);
			this.dateTimePickerDefLastModified.CustomFormat = customDateTimeFormat;
			SiteMap.This.DateTimeFullFormat = customDateTimeFormat;
		}
		#endregion

		#region OnClickOk
		/// <summary>
		/// If ValidatingControls returns false, nothing is written and DialogResult stays unset, so
		/// the modal dialog stays open for the user to correct the input.
		/// </summary>
		private void OnClickOk(object sender, System.EventArgs e)
		{
			if (!ValidatingControls())
				return;
			#region General Settings
			SiteMap.This.CleanDirectory = this.checkBoxClearExportDirectory.Checked;
			SiteMap.This.UseGZip = this.checkBoxUseGZip.Checked;
			SiteMap.This.ExportDirectory = this.textBoxExportDirectory.Text;
			#endregion

			#region Sitemap Settings
			SiteMap.This.SitemapFileName = this.textBoxSitemapFileName.Text;
			#endregion

			#region FTP Settings
			SiteMap.This.FTPServer = this.textBoxFTPServer.Text;
			SiteMap.This.FTPLogin = this.textBoxLogin.Text;
			SiteMap.This.FTPPassword = this.textBoxPassword.Text;
			SiteMap.This.FTPDirectory = this.textBoxDirectory.Text;
			SiteMap.This.FTPUsePassive = this.checkBoxUsePassiveMode.Checked;
			SiteMap.This.FTPKeepAlive = this.checkBoxKeepAlive.Checked;
			#endregion

			#region Index
			SiteMap.This.UseLastModForIndex = this.checkBoxUseLastModForIndex.Checked;
			SiteMap.This.SitemapDestination = this.textBoxSitemapDestination.Text;
			SiteMap.This.IndexFileName = this.textBoxIndexFileName.Text;
			int i;
			decimal d;
			// Convert.ToInt32 on a decimal rounds to the nearest integer, with ties going to the
			// even number. A spinner with no decimal places already holds a whole number, so the
			// value passes through unchanged.
			decimal d1 = this.numericUpDownUrlsCount.Value;
			SiteMap.This.UrlsCount = Convert.ToInt32(d1);
			SiteMap.This.DateTimeFormat = this.comboBoxDateTimeFormat.SelectedIndex;
			// The time zone is stored as the text of the selected item, not its index. Cancel
			// restores it through the combo's Text property.
			SiteMap.This.TimeZone = this.comboBoxTimeZone.SelectedItem.ToString();
			#endregion

			#region Advanced Crawler Settings
			SiteMap.This.CrawlOnlySubfolders = this.checkBoxCrawlSubfoldersOnly.Checked;
			d = this.numericUpDownCrawlingDepth.Value;
			SiteMap.This.CrawlingDepth = Convert.ToInt32(d);
			SiteMap.This.TurnOffRemoveParametrs = this.checkBoxTurnOffRemoveParams.Checked;
			SiteMap.This.HTTPGZipCompression = this.checkBoxHTTPGZipCompression.Checked;
			// From here on the values come from properties of this form rather than directly from
			// controls; each one is copied as it is into the shared object.
			SiteMap.This.FileExtensions = this.FileExtensions;
			SiteMap.This.RemoveParametrs = this.RemoveParametrs;
			SiteMap.This.Exceptions = this.Exceptions;
			SiteMap.This.Includes = this.Includes;
			SiteMap.This.ContentTypes = this.ContentTypes;
			SiteMap.This.CrawlerPriorities = this.CrawlerPriorities;
			SiteMap.This.ProcessingAttributes = this.ProcessingAttributes;
			SiteMap.This.DateTimeFullFormat = this.DateTimeFullFormat;
			SiteMap.This.Frequency = this.Frequency;
			SiteMap.This.Priority = this.Priority;
			SiteMap.This.LastModifiedType = this.LastModifiedType;
			SiteMap.This.LastModified = this.LastModified;
			SiteMap.This.UserAgent = this.UserAgent;
			SiteMap.This.TimeOut = this.TimeOut;
			SiteMap.This.UrlCaseSensitive = this.UrlCaseSensitive;
			SiteMap.This.EscapeUrls = this.EscapeUrls;
			#endregion

			#region Statistic
			// List item i is stored in ColumnsStatistic[i + 1], so slot 0 is never written by this
			// loop. With three columns listed, slots 1, 2 and 3 receive the check states. The
			// array needs at least Items.Count + 1 slots.
			for (i = 0;i < (this.checkedListBoxColumns.Items.Count);i++)
			{
				SiteMap.This.ColumnsStatistic[i + 1] = this.checkedListBoxColumns.GetItemChecked(i);
			}
			#endregion

			// GetSettings and InitListView run only after every field has been copied, so they see
			// the complete new settings. Setting DialogResult then closes the modal form.
			SiteMap.This.GetSettings();
			SiteMap.This.InitListView();
			this.DialogResult = DialogResult.OK;
		}
		#endregion

		#region OnClickCancel
		/// <summary>
		/// This mirrors OnClickOk in reverse and resets every control from SiteMap.This, so a later
		/// showing of the same form instance starts from the stored settings rather than from the
		/// discarded edits.
		/// </summary>
		private void OnClickCancel(object sender, System.EventArgs e)
		{
			int i;

			#region General Settings
			this.checkBoxClearExportDirectory.Checked = SiteMap.This.CleanDirectory;
			this.checkBoxUseGZip.Checked = SiteMap.This.UseGZip;
			this.textBoxExportDirectory.Text = SiteMap.This.ExportDirectory;
			#endregion

			#region Sitemap Settings
			this.textBoxSitemapFileName.Text = SiteMap.This.SitemapFileName;
			#endregion

			#region FTP Settings
			this.textBoxFTPServer.Text = SiteMap.This.FTPServer;
			this.textBoxLogin.Text = SiteMap.This.FTPLogin;
			this.textBoxPassword.Text = SiteMap.This.FTPPassword;
			this.textBoxDirectory.Text = SiteMap.This.FTPDirectory;
			this.checkBoxUsePassiveMode.Checked = SiteMap.This.FTPUsePassive;
			this.checkBoxKeepAlive.Checked = SiteMap.This.FTPKeepAlive;
			#endregion

			#region Index
			this.checkBoxUseLastModForIndex.Checked = SiteMap.This.UseLastModForIndex;
			this.textBoxSitemapDestination.Text = SiteMap.This.SitemapDestination;
			this.textBoxIndexFileName.Text = SiteMap.This.IndexFileName;
			// The stored integer is converted to decimal for the spinner. A value outside the
			// spinner's Minimum..Maximum makes the Value setter throw ArgumentOutOfRangeException.
			decimal d1 = Convert.ToDecimal(SiteMap.This.UrlsCount);
			this.numericUpDownUrlsCount.Value = d1;
			this.comboBoxDateTimeFormat.SelectedIndex = SiteMap.This.DateTimeFormat;
			this.comboBoxTimeZone.Text = SiteMap.This.TimeZone;
			#endregion

			#region Advanced Crawler Settings
			this.checkBoxCrawlSubfoldersOnly.Checked = SiteMap.This.CrawlOnlySubfolders;
			decimal d = Convert.ToDecimal(SiteMap.This.CrawlingDepth);
			this.numericUpDownCrawlingDepth.Value = d;
			this.checkBoxTurnOffRemoveParams.Checked = SiteMap.This.TurnOffRemoveParametrs;
			this.checkBoxHTTPGZipCompression.Checked = SiteMap.This.HTTPGZipCompression;
			this.FileExtensions = SiteMap.This.FileExtensions;
			this.RemoveParametrs = SiteMap.This.RemoveParametrs;
			this.Exceptions = SiteMap.This.Exceptions;
			this.Includes = SiteMap.This.Includes;
			this.ContentTypes = SiteMap.This.ContentTypes;
			this.CrawlerPriorities = SiteMap.This.CrawlerPriorities;
			this.ProcessingAttributes = SiteMap.This.ProcessingAttributes;
			this.Frequency = SiteMap.This.Frequency;
			this.Priority = SiteMap.This.Priority;
			this.LastModifiedType = SiteMap.This.LastModifiedType;
			this.LastModified = SiteMap.This.LastModified;
			this.UserAgent = SiteMap.This.UserAgent;
			this.TimeOut = SiteMap.This.TimeOut;
			this.UrlCaseSensitive = SiteMap.This.UrlCaseSensitive;
			this.EscapeUrls = SiteMap.This.EscapeUrls;
			#endregion

			#region Statistic
			// The loop starts at 1 to match the i + 1 offset used in OnClickOk. It runs to the
			// array's length, so the checked list must hold at least Length - 1 items.
			for (i = 1;i < (SiteMap.This.ColumnsStatistic.Length);i++)
			{
				this.checkedListBoxColumns.SetItemChecked(i - 1,SiteMap.This.ColumnsStatistic[i]);
			}
			#endregion

			// SetSettings is called after the controls and form properties have been reset from
			// SiteMap.This.
			SiteMap.This.SetSettings();
			this.DialogResult = DialogResult.Cancel;
		}
		#endregion

		private void OnLoad(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The export directory text is replaced only when the folder dialog returns OK; cancelling
		/// the browser keeps the current text.
		/// </summary>
		private void OnClickBrowse(object sender, System.EventArgs e)
		{
			this.folderBrowserDialog.Description = 
				LangDic.GetText("str_ExportDirInfo");
			if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				this.textBoxExportDirectory.Text = this.folderBrowserDialog.SelectedPath;
			}
		}

		#region Extensions
		#region OnIndexChanged
		/// <summary>
		/// Exactly one of the three tests is true for any count. Edit needs a single selection
		/// because the edit handler reads SelectedItems[0]. Remove works on one or more selected
		/// items.
		/// </summary>
		private void OnExtensionListSelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.listViewExtension.SelectedItems.Count < 1)
			{
				this.buttonFollowEdit.Enabled = false;
				this.buttonFollowRemove.Enabled = false;
			}
			if (this.listViewExtension.SelectedItems.Count == 1)
			{
				this.buttonFollowEdit.Enabled = true;
				this.buttonFollowRemove.Enabled = true;
			}
			if (this.listViewExtension.SelectedItems.Count > 1)
			{
				this.buttonFollowEdit.Enabled = false;
				this.buttonFollowRemove.Enabled = true;
			}
		}
		#endregion OnIndexChanged

		#region OnClickRemove
		/// <summary>
		/// At least one extension must stay in the list. With a single item left, a tooltip appears
		/// for 4000 ms and nothing is deleted.
		/// </summary>
		private void OnClickRemoveExtension(object sender, System.EventArgs e)
		{
			int i;
			if (this.listViewExtension.Items.Count == 1)
			{
				this.toolTipInfo.Show(LangDic.GetText("str_CantDeleteExtension"),this.listViewExtension,4000);
				return;
			}

			if (MsgBox.Show(LangDic.GetText("str_DeleteExt"), "BrareDor",
				MsgBoxButtons.YesNo, MsgBoxIcon.None) == DialogResult.Yes)
			{
				// The count is captured before the loop because the selection shrinks as items are
				// removed. Removing SelectedItems[0] each pass walks through the whole selection.
				int count = this.listViewExtension.SelectedIndices.Count;
				for (i = 0;i < count;i++)
				{
					// The check inside the loop stops the deletion as soon as one item would
					// remain. Example: three items, all selected: two are removed, and on the
					// third pass Count is 1, so the tooltip shows and the loop ends with one
					// extension left.
					if (this.listViewExtension.Items.Count == 1)
					{
						this.toolTipInfo.Show(LangDic.GetText("str_CantDeleteExtension"),this.listViewExtension,4000);
						break;
					}

					this.listViewExtension.Items.Remove((this.listViewExtension.SelectedItems[0]));
				}
			}
		}
		#endregion OnClickRemove

		#region OnClickEditExtension
		/// <summary>
		/// This expects exactly one selected item, which the button and menu state enforce. The
		/// dialog gets the list and Edit = true, and the item text is replaced only if the dialog
		/// returns OK.
		/// </summary>
		private void OnClickEditExtension(object sender, System.EventArgs e)
		{
			AddEditFileExtensions addEdit = null;
			addEdit = new AddEditFileExtensions();
			addEdit.TitleText = LangDic.GetText("str_EditExtension");
			addEdit.ListView = this.listViewExtension;
			addEdit.Edit = true;
			addEdit.TextBox.Text = this.listViewExtension.SelectedItems[0].Text;
			if (addEdit.ShowDialog() == DialogResult.OK)
			{
				this.listViewExtension.SelectedItems[0].Text = addEdit.TextBox.Text;
			}
		}
		#endregion

		#region OnClickAddExtension
		/// <summary>
		/// On OK the entered text is appended as a new item at the end of the list. Edit = false
		/// marks the dialog as adding rather than changing an entry.
		/// </summary>
		private void OnClickAddExtension(object sender, System.EventArgs e)
		{
			AddEditFileExtensions addEdit = null;
			addEdit = new AddEditFileExtensions();
			addEdit.TitleText = LangDic.GetText("str_AddExtension");
			addEdit.ListView = this.listViewExtension;
			addEdit.Edit = false;
			if (addEdit.ShowDialog() == DialogResult.OK)
			{
				this.listViewExtension.Items.Add(addEdit.TextBox.Text);
			}
		}
		#endregion

		#region OnClickDefaultExtension
		/// <summary>
		/// The 21 default extensions are built before the question is asked. Only a Yes answer
		/// clears the list and adds them in array order, replacing every existing entry.
		/// </summary>
		private void OnClickDefaultExtension(object sender, System.EventArgs e)
		{
			string[] dafaultExtenstions = null;
			dafaultExtenstions = new string[21];
			dafaultExtenstions[0] = "html";
			dafaultExtenstions[1] = "xhtml";
			dafaultExtenstions[2] = "aspx";
			dafaultExtenstions[3] = "cfm";
			dafaultExtenstions[4] = "cgi";
			dafaultExtenstions[5] = "do";
			dafaultExtenstions[6] = "htm";
			dafaultExtenstions[7] = "asp";
			dafaultExtenstions[8] = "jsp";
			dafaultExtenstions[9] = "mv";
			dafaultExtenstions[10] = "mvc";
			dafaultExtenstions[11] = "php";
			dafaultExtenstions[12] = "php3";
			dafaultExtenstions[13] = "php4";
			dafaultExtenstions[14] = "php5";
			dafaultExtenstions[15] = "phtml";
			dafaultExtenstions[16] = "pl";
			dafaultExtenstions[17] = "py";
			dafaultExtenstions[18] = "shtml";
			dafaultExtenstions[19] = "nsf";
			dafaultExtenstions[20] = "sc";
			if (MsgBox.Show(LangDic.GetText("str_DefaultExt"), "BrareDor",
				MsgBoxButtons.YesNo, MsgBoxIcon.None) == DialogResult.Yes)
			{
				this.listViewExtension.Items.Clear();
				for (int i = 0;i < (dafaultExtenstions.Length);i++)
				{
					this.listViewExtension.Items.Add(dafaultExtenstions[i]);
				}
			}
		}
		#endregion

		#region ContextMenu
		/// <summary>
		/// The context menu applies the same selection rules as the Edit and Remove buttons. It
		/// hides the items instead of disabling them.
		/// </summary>
		private void OnOpeningExtensionMenuStrip(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.listViewExtension.SelectedItems.Count < 1)
			{
				this.toolStripItemExtEdit.Visible = false;
				this.toolStripItemExtRemove.Visible = false;
			}
			if (this.listViewExtension.SelectedItems.Count == 1)
			{
				this.toolStripItemExtEdit.Visible = true;
				this.toolStripItemExtRemove.Visible = true;
			}
			if (this.listViewExtension.SelectedItems.Count > 1)
			{
				this.toolStripItemExtEdit.Visible = false;
				this.toolStripItemExtRemove.Visible = true;
			}
		}
		#endregion ContextMenu
		#endregion Extensions

		#region Exceptions
		#region OnIndexChanged
		/// <summary>
		/// Same selection rules as the extension list: Delete is enabled for one or more selected
		/// exceptions, and Edit only for exactly one.
		/// </summary>
		private void OnExceptionSelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.listViewExceptions.SelectedItems.Count < 1)
			{
				this.buttonExceptionDelete.Enabled = false;
				this.buttonExceptionEdit.Enabled = false;
			}
			if (this.listViewExceptions.SelectedItems.Count == 1)
			{
				this.buttonExceptionDelete.Enabled = true;
				this.buttonExceptionEdit.Enabled = true;
			}
			if (this.listViewExceptions.SelectedItems.Count > 1)
			{
				this.buttonExceptionDelete.Enabled = true;
				this.buttonExceptionEdit.Enabled = false;
			}
		}
		#endregion OnIndexChanged

		#region OnClickImport
		/// <summary>
		/// A form instance kept in a field is reused and pointed at the exceptions list on each
		/// use. The dialog result is not checked, and this method adds nothing to the list itself.
		/// </summary>
		private void OnClickImportFromRobotsTxt(object sender, System.EventArgs e)
		{
			this.m_ImportRobotsForm.ListView = this.listViewExceptions;
			this.m_ImportRobotsForm.ShowDialog();
		}
		#endregion

		#region RemoveParametrs
		#region OnIndexChanged
		/// <summary>
		/// This tests SelectedIndices rather than SelectedItems; both report the same count, so the
		/// enabling rules match the other lists.
		/// </summary>
		private void OnRemoveParametrsSelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.listViewRemoveParametrs.SelectedIndices.Count < 1)
			{
				this.buttonRemoveParamsDelete.Enabled = false;
				this.buttonRemoveParamsEdit.Enabled = false;
			}
			if (this.listViewRemoveParametrs.SelectedIndices.Count == 1)
			{
				this.buttonRemoveParamsDelete.Enabled = true;
				this.buttonRemoveParamsEdit.Enabled = true;
			}
			if (this.listViewRemoveParametrs.SelectedIndices.Count > 1)
			{
				this.buttonRemoveParamsDelete.Enabled = true;
				this.buttonRemoveParamsEdit.Enabled = false;
			}
		}
		#endregion OnIndexChanged

		#region OnClickAdd
		/// <summary>
		/// The general single-text dialog is reused for several lists. Only its title, label and
		/// target ListView change between them.
		/// </summary>
		private void OnClickAddRemoveParametrs(object sender, System.EventArgs e)
		{
			AddEditRemoveParametrs add = null;
			add = new AddEditRemoveParametrs();
			add.TitleText = LangDic.GetText("str_AddRemoveParametr");
			add.Label.Text = LangDic.GetText("labelRemoveParametrName");
			add.ListView = this.listViewRemoveParametrs;
			add.Edit = false;
			if (add.ShowDialog() == DialogResult.OK)
			{
				this.listViewRemoveParametrs.Items.Add(add.TextBox.Text);
			}
		}
		#endregion OnClickAdd

		#region OnClickEdit
		private void OnClickEditRemoveParametrs(object sender, System.EventArgs e)
		{
			AddEditRemoveParametrs edit = null;
			edit = new AddEditRemoveParametrs();
			edit.TitleText = LangDic.GetText("str_EditRemoveParametr");
			edit.Label.Text = LangDic.GetText("labelRemoveParametrName");
			edit.ListView = this.listViewRemoveParametrs;
			edit.Edit = true;
			edit.TextBox.Text = this.listViewRemoveParametrs.SelectedItems[0].Text;
			if (edit.ShowDialog() == DialogResult.OK)
			{
				this.listViewRemoveParametrs.SelectedItems[0].Text = edit.TextBox.Text;
			}
		}
		#endregion OnClickEdit

		#region OnClickRemove
		/// <summary>
		/// Unlike the extension list, there is no minimum here, so confirming with every item
		/// selected empties the list. The count is taken before removal because the selection
		/// shrinks with each removed item.
		/// </summary>
		private void OnClickRemoveRemoveParametrs(object sender, System.EventArgs e)
		{
			int i;
			if (MsgBox.Show(LangDic.GetText("str_DeleteDeleteParam"), "BrareDor",
				MsgBoxButtons.YesNo, MsgBoxIcon.None) == DialogResult.Yes)
			{
				int count = this.listViewRemoveParametrs.SelectedIndices.Count;
				for (i = 0;i < count;i++)
				{
					this.listViewRemoveParametrs.Items.Remove((this.listViewRemoveParametrs.SelectedItems[0]));
				}
			}
		}
		#endregion OnClickRemove

		#region ContextMenu
		/// <summary>
		/// Menu items are shown or hidden by the same one, several or none rule as the buttons.
		/// </summary>
		private void OnOpeningRemoveParamsContextMenu(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.listViewRemoveParametrs.SelectedIndices.Count < 1)
			{
				this.toolStripItemParamsRemove.Visible = false;
				this.toolStripItemParamsEdit.Visible = false;
			}
			if (this.listViewRemoveParametrs.SelectedIndices.Count == 1)
			{
				this.toolStripItemParamsRemove.Visible = true;
				this.toolStripItemParamsEdit.Visible = true;
			}
			if (this.listViewRemoveParametrs.SelectedIndices.Count > 1)
			{
				this.toolStripItemParamsRemove.Visible = true;
				this.toolStripItemParamsEdit.Visible = false;
			}

		}
		#endregion ContextMenu
		#endregion RemoveParametrs

		#region ContextMenu
		/// <summary>
		/// Same rule for the exceptions menu: Remove is visible for any selection and Edit only for
		/// a single one.
		/// </summary>
		private void OnOpeningExceptionContextMenu(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.listViewExceptions.SelectedItems.Count < 1)
			{
				this.toolStripItemExceptionEdit.Visible = false;
				this.toolStripItemExceptionRemove.Visible = false;
			}
			if (this.listViewExceptions.SelectedItems.Count == 1)
			{
				this.toolStripItemExceptionEdit.Visible = true;
				this.toolStripItemExceptionRemove.Visible = true;
			}
			if (this.listViewExceptions.SelectedItems.Count > 1)
			{
				this.toolStripItemExceptionRemove.Visible = true;
				this.toolStripItemExceptionEdit.Visible = false;
			}
		}
		#endregion ContextMenu

		#region OnClickException
		#region OnClickAddException
		/// <summary>
		/// On OK the new exception text is appended at the end; nothing is added when the dialog is
		/// cancelled.
		/// </summary>
		private void OnClickAddException(object sender, System.EventArgs e)
		{
			AddEditRemoveParametrs add = null;
			add = new AddEditRemoveParametrs();
			add.TitleText = LangDic.GetText("str_AddException");
			add.Label.Text = LangDic.GetText("tabPageExceptions");
			add.ListView = this.listViewExceptions;
			add.Edit = false;
			if (add.ShowDialog() == DialogResult.OK)
			{
				this.listViewExceptions.Items.Add(add.TextBox.Text);
			}
		}
		#endregion AddException

		#region OnClickEdit
		/// <summary>
		/// This relies on exactly one exception being selected, because it reads and writes
		/// SelectedItems[0].
		/// </summary>
		private void OnClickEditException(object sender, System.EventArgs e)
		{
			AddEditRemoveParametrs edit = null;
			edit = new AddEditRemoveParametrs();
			edit.TitleText = LangDic.GetText("str_EditException");
			edit.Label.Text = LangDic.GetText("tabPageExceptions");
			edit.ListView = this.listViewExceptions;
			edit.Edit = true;
			edit.TextBox.Text = this.listViewExceptions.SelectedItems[0].Text;
			if (edit.ShowDialog() == DialogResult.OK)
			{
				this.listViewExceptions.SelectedItems[0].Text = edit.TextBox.Text;
			}
		}
		#endregion OnClickEdit

		#region OnClickRemove
		/// <summary>
		/// Every selected exception is deleted after confirmation, one SelectedItems[0] at a time;
		/// the list may end up empty.
		/// </summary>
		private void OnClickDeleteException(object sender, System.EventArgs e)
		{
			int i;
			if (MsgBox.Show(LangDic.GetText("str_DeleteException"), "BrareDor",
				MsgBoxButtons.YesNo, MsgBoxIcon.None) == DialogResult.Yes)
			{
				int count = this.listViewExceptions.SelectedIndices.Count;
				for (i = 0;i < count;i++)
				{
					this.listViewExceptions.Items.Remove((this.listViewExceptions.SelectedItems[0]));
				}
			}
		}
		#endregion OnClickRemove
		#endregion OnClickException
		#endregion Exceptions

		#region Includes
		#region OnIndexChanged
		/// <summary>
		/// Same button rules for the includes list: remove for one or more selected, edit only for
		/// exactly one.
		/// </summary>
		private void OnIncludesSelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.listViewIncludes.SelectedIndices.Count < 1)
			{
				this.buttonIncludeRemove.Enabled = false;
				this.buttonIncludeEdit.Enabled = false;
			}
			if (this.listViewIncludes.SelectedIndices.Count == 1)
			{
				this.buttonIncludeRemove.Enabled = true;
				this.buttonIncludeEdit.Enabled = true;
			}
			if (this.listViewIncludes.SelectedIndices.Count > 1)
			{
				this.buttonIncludeRemove.Enabled = true;
				this.buttonIncludeEdit.Enabled = false;
			}
		}
		#endregion OnIndexChanged

		#region OnClickAdd
		/// <summary>
		/// On OK the entered include text is appended as a new item.
		/// </summary>
		private void OnClickAddIncludes(object sender, System.EventArgs e)
		{
			AddEditRemoveParametrs add = null;
			add = new AddEditRemoveParametrs();
			add.TitleText = LangDic.GetText("str_AddIncludes");
			add.Label.Text = LangDic.GetText("tabPageInclude");
			add.ListView = this.listViewIncludes;
			add.Edit = false;
			if (add.ShowDialog() == DialogResult.OK)
			{
				this.listViewIncludes.Items.Add(add.TextBox.Text);
			}
		}
		#endregion OnClickAdd

		#region OnClickEdit
		/// <summary>
		/// The selected include is changed in place, and only when the dialog returns OK.
		/// </summary>
		private void OnClickEditIncludes(object sender, System.EventArgs e)
		{
			AddEditRemoveParametrs edit = null;
			edit = new AddEditRemoveParametrs();
			edit.TitleText = LangDic.GetText("str_EditIncludes");
			edit.Label.Text = LangDic.GetText("tabPageInclude");
			edit.ListView = this.listViewIncludes;
			edit.Edit = true;
			edit.TextBox.Text = this.listViewIncludes.SelectedItems[0].Text;
			if (edit.ShowDialog() == DialogResult.OK)
			{
				this.listViewIncludes.SelectedItems[0].Text = edit.TextBox.Text;
			}
		}
		#endregion OnClickEdit

		#region OnClickRemove
		/// <summary>
		/// The selection count is taken once, then the first selected include is removed that many
		/// times.
		/// </summary>
		private void OnClickDeleteIncludes(object sender, System.EventArgs e)
		{
			int i;
			if (MsgBox.Show(LangDic.GetText("str_DeleteIncludes"), "BrareDor",
				MsgBoxButtons.YesNo, MsgBoxIcon.None) == DialogResult.Yes)
			{
				int count = this.listViewIncludes.SelectedIndices.Count;
				for ( i = 0;i < count;i++)
				{
					this.listViewIncludes.Items.Remove((this.listViewIncludes.SelectedItems[0]));
				}
			}
		}
		#endregion OnClickRemove

		#region ContextMenu
		/// <summary>
		/// Edit and Delete menu items follow the single versus multiple selection rule.
		/// </summary>
		private void OnOpeningIncludeContextMenu(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.listViewIncludes.SelectedIndices.Count < 1)
			{
				this.toolStripItemIncludeEdit.Visible = false;
				this.toolStripItemIncludeDelete.Visible = false;
			}
			if (this.listViewIncludes.SelectedIndices.Count == 1)
			{
				this.toolStripItemIncludeEdit.Visible = true;
				this.toolStripItemIncludeDelete.Visible = true;
			}
			if (this.listViewIncludes.SelectedIndices.Count > 1)
			{
				this.toolStripItemIncludeEdit.Visible = false;
				this.toolStripItemIncludeDelete.Visible = true;
			}
		}
		#endregion ContextMenu
		#endregion Includes

		#region ContentTypes
		#region OnIndexChanged
		/// <summary>
		/// Same button rules for the content type list: remove for one or more selected, edit only
		/// for exactly one.
		/// </summary>
		private void OnContentTypesListSelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.listViewContentType.SelectedIndices.Count < 1)
			{
				this.buttonContenetTypeEdit.Enabled = false;
				this.buttonContenetTypeRemove.Enabled = false;
			}
			if (this.listViewContentType.SelectedIndices.Count == 1)
			{
				this.buttonContenetTypeEdit.Enabled = true;
				this.buttonContenetTypeRemove.Enabled = true;
			}
			if (this.listViewContentType.SelectedIndices.Count > 1)
			{
				this.buttonContenetTypeEdit.Enabled = false;
				this.buttonContenetTypeRemove.Enabled = true;
			}
		}
		#endregion OnIndexChanged

		#region OnClickAdd
		/// <summary>
		/// On OK the entered content type is appended at the end of the list.
		/// </summary>
		private void OnClickAddContentType(object sender, System.EventArgs e)
		{
			AddEditRemoveParametrs add = null;
			add = new AddEditRemoveParametrs();
			add.TitleText = LangDic.GetText("str_AddContentType");
			add.Label.Text = LangDic.GetText("tabPageContentType");
			add.ListView = this.listViewContentType;
			add.Edit = false;
			if (add.ShowDialog() == DialogResult.OK)
			{
				this.listViewContentType.Items.Add(add.TextBox.Text);
			}
		}
		#endregion OnClickAdd

		#region OnClickEdit
		/// <summary>
		/// This depends on a single selected content type; the new text is written back only on OK.
		/// </summary>
		private void OnClickEditContentType(object sender, System.EventArgs e)
		{
			AddEditRemoveParametrs edit = null;
			edit = new AddEditRemoveParametrs();
			edit.TitleText = LangDic.GetText("str_EditContentType");
			edit.Label.Text = LangDic.GetText("tabPageContentType");
			edit.ListView = this.listViewContentType;
			edit.Edit = true;
			edit.TextBox.Text = this.listViewContentType.SelectedItems[0].Text;
			if (edit.ShowDialog() == DialogResult.OK)
			{
				this.listViewContentType.SelectedItems[0].Text = edit.TextBox.Text;
			}
		}
		#endregion OnClickEdit

		#region OnClickRemove
		/// <summary>
		/// Each selected content type is removed after confirmation, and there is no lower limit on
		/// the list size.
		/// </summary>
		private void OnClickDeleteContentType(object sender, System.EventArgs e)
		{
			int i;
			if (MsgBox.Show(LangDic.GetText("str_DeleteContentType"), "BrareDor",
				MsgBoxButtons.YesNo, MsgBoxIcon.None) == DialogResult.Yes)
			{
				int count = this.listViewContentType.SelectedIndices.Count;
				for ( i = 0;i < count;i++)
				{
					this.listViewContentType.Items.Remove((this.listViewContentType.SelectedItems[0]));
				}
			}
		}
		#endregion OnClickRemove

		#region ContextMenu
		/// <summary>
		/// Content type menu items are shown or hidden by selection count, the same as the buttons.
		/// </summary>
		private void OnOpeningContentTypeContextMenu(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.listViewContentType.SelectedIndices.Count < 1)
			{
				this.toolStripItemContentTypeEdit.Visible = false;
				this.toolStripItemContentTypeDelete.Visible = false;
			}
			if (this.listViewContentType.SelectedIndices.Count == 1)
			{
				this.toolStripItemContentTypeEdit.Visible = true;
				this.toolStripItemContentTypeDelete.Visible = true;
			}
			if (this.listViewContentType.SelectedIndices.Count > 1)
			{
				this.toolStripItemContentTypeEdit.Visible = false;
				this.toolStripItemContentTypeDelete.Visible = true;
			}
		}
		#endregion ContextMenu
		#endregion ContentTypes

		#region OnIndexChanged
		/// <summary>
		/// Both buttons end up enabled exactly when at least one priority row is selected. Example:
		/// with 0 selected, tmpValue becomes 1, editEnabled 0, and both buttons are disabled; with
		/// 2 selected, tmpValue becomes 0, editEnabled 1, and both are enabled. Unlike the other
		/// lists, Edit stays enabled for a multiple selection.
		/// </summary>
		private void OnPrioritiesSelectedIndexChanged(object sender, System.EventArgs e)
		{
			int tmpValue;
			byte editEnabled;
			if (this.listViewPrioreties.SelectedItems.Count == 0)
			{
				tmpValue = 1;
			}
			else
			{
				tmpValue = 0;
			}


			if (tmpValue == 0)
			{
				editEnabled = 1;
			}
			else
			{
				editEnabled =0;
			}
			this.buttonPriorityDelete.Enabled = editEnabled !=0;
			
			if (this.listViewPrioreties.SelectedItems.Count == 0)
			{
				tmpValue = 1;
			}
			else
			{
				tmpValue = 0;
			}

			if (tmpValue == 0)
			{
				editEnabled = 1;
			}
			else
			{
				editEnabled = 0;
			}

			this.buttonPriorityEdit.Enabled = editEnabled != 0;
		}
		#endregion OnIndexChanged

		#region OnClickPriority
		#region OnCLickAdd
		private void OnClickAddPriority(object sender, System.EventArgs e)
		{
			AddEditPriority add = null;
			add = new AddEditPriority();
			add.TitleText = LangDic.GetText("str_AddPriority");
			add.TreeLevelNumeric.Enabled = false;
			// The new row's tree level is fixed at the current row count plus one, and its spinner
			// is disabled so it cannot be changed. With three rows, the new level is 4.
			decimal d1 = Convert.ToDecimal((this.listViewPrioreties.Items.Count) + 1);
			add.TreeLevelNumeric.Value = d1;
			if (this.listViewPrioreties.Items.Count != 0)
			{
				// The priority column of the last row caps the new priority. If the last row reads
				// "3" and "0.7", the spinner's maximum becomes 0.7. The text is parsed with the
				// current culture, and text that does not parse throws FormatException. An empty
				// list leaves the dialog's own maximum in place.
				decimal max = Convert.ToDecimal(this.listViewPrioreties.Items[this.listViewPrioreties.Items.Count - 1].SubItems[1].Text);
				add.PriorityNumeric.Maximum = max;
			}
			if (add.ShowDialog() == DialogResult.OK)
			{
				decimal priority = add.PriorityNumeric.Value;
				// The level is recounted at the moment of adding, and the priority is written as
				// subitem 1 in the current culture. Later additions read that same column back as
				// their maximum.
				int count = this.listViewPrioreties.Items.Count + 1;
				this.listViewPrioreties.Items.Add( count.ToString()).SubItems.Add(priority.ToString());
			}
		}
		#endregion OnClickAdd
		#endregion OnClickPriority
	}
}
