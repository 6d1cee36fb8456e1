/*
 * Edits, deletes and renumbers rows of the priority list, applies a chosen ready-to-use preset to
 * the exception and remove-parameter lists, and keeps menu items, buttons and the user-agent combo
 * in step with the current selection. Priority rows carry a one-based position in column 0 and a
 * priority number in column 1, and editing bounds that number by the neighbouring rows.
 * Double-click handlers reuse the matching click handlers. Two small holder classes read preset
 * and user-agent data from a DataKey once, at construction.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Resources;
using System.ComponentModel;
using ES.Controls;
using BELVOVEX.NET;

namespace BrareDor
{
    public partial class ProjectSettingForm : Form
    {
        /// <summary>
        /// Indexes SelectedItems[0] directly, so it relies on a row being selected; the context
        /// menu hides this item when none is.
        /// </summary>
        private void OnClickEditPriority(object sender, System.EventArgs e)
        {
            AddEditPriority dlg = new AddEditPriority();
            dlg.TitleText = LangDic.GetText("str_EditPriority");
            // The dialog only changes the priority, so the level field is filled in but locked.
            dlg.TreeLevelNumeric.Enabled = false;

            decimal decPriority, decPriorityMin, decPriorityMax, decTreeLevel;

            // The level is the one-based row position; the third row gives level 3.
            int TreeLevel = listViewPrioreties.SelectedItems[0].Index + 1;
            decTreeLevel = Convert.ToDecimal(TreeLevel.ToString());
            dlg.TreeLevelNumeric.Value = decTreeLevel;

            // The row above caps the value and the row below floors it, so priorities cannot
            // increase going down the list. With priorities 10, 7 and 3, editing the middle row
            // allows 3 to 10.
            if (listViewPrioreties.SelectedItems[0].Index != 0)
            {
                decPriorityMax = Convert.ToDecimal( listViewPrioreties.Items[listViewPrioreties.SelectedItems[0].Index - 1].SubItems[1].Text);
                dlg.PriorityNumeric.Maximum = decPriorityMax;
            }
            // The first row keeps the dialog's default maximum and the last row keeps its default
            // minimum.
            if (listViewPrioreties.SelectedItems[0].Index != listViewPrioreties.Items.Count - 1)
            {
                decPriorityMin = Convert.ToDecimal( listViewPrioreties.Items[listViewPrioreties.SelectedItems[0].Index +1].SubItems[1].Text);
                dlg.PriorityNumeric.Minimum = decPriorityMin;
            }

            decPriority = Convert.ToDecimal( listViewPrioreties.SelectedItems[0].SubItems[1].Text);
            
            // The bounds are set before Value, so the current priority is checked against the
            // neighbour limits rather than the dialog defaults.
            dlg.PriorityNumeric.Value = decPriority;

            if (dlg.ShowDialog () == DialogResult.OK)
            {
                decPriority = dlg.PriorityNumeric.Value;
                // Only column 1 is written back; the row's level text stays as it was.
                listViewPrioreties.SelectedItems[0].SubItems[1].Text = 
                    decPriority.ToString ();

            }
        }
        
        private void OnClickDeletePriority(object sender, System.EventArgs e)
        {
            // Any answer other than Yes leaves the list untouched.
            if (MsgBox.Show (LangDic.GetText ("str_DeletePriority"), "BrareDor",
                MsgBoxButtons.YesNo, MsgBoxIcon.None) != DialogResult.Yes)
                return;

            listViewPrioreties.Items.Remove (listViewPrioreties.SelectedItems[0]);

            //переприсваиваем значения TreeLevel при удалении:
            for (int i = 0; i < listViewPrioreties.Items.Count; i++)
            {
                int j = i + 1;
                // Renumbers every remaining row by position: deleting the second of three rows
                // leaves levels 1 and 2, not 1 and 3. Priority values are not changed.
                listViewPrioreties.Items [i].Text = j.ToString();
            }
        }
                
        private void OnOpeningPriorityContextMenu(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With no selection both items are hidden, which keeps the edit and delete handlers
            // from reading SelectedItems[0] on an empty selection.
            toolStripItemPriorityEdit.Visible = (listViewPrioreties.SelectedItems.Count != 0);
            toolStripItemPriorityDelete.Visible = (listViewPrioreties.SelectedItems.Count != 0);
        }


        private void OnUserAgentSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The first entry allows free typing; any other entry switches to pick-from-list only.
            if (comboBoxUserAgent.SelectedIndex == 0)
            {
                comboBoxUserAgent.DropDownStyle = ComboBoxStyle.DropDown;
            }
            else
            {
                comboBoxUserAgent.DropDownStyle = ComboBoxStyle.DropDownList;
            }
        }

        private void OnReadyToUseListSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // This keeps Use disabled unless a row is selected, so OnClickReadyToUse has an item
            // to read.
            buttonUse.Enabled = (listViewReadyToUse.SelectedItems.Count != 0);
        }

        private void OnClickReadyToUse(object sender, System.EventArgs e)
        {
            ReadyToUseSettings curReadyToUseSettings = null;
            // The preset object travels in the list item's Tag.
            curReadyToUseSettings = listViewReadyToUse.SelectedItems[0].Tag as ReadyToUseSettings;
            // Yes merges the preset into the existing lists, No clears both lists before adding,
            // and Cancel stops without any change.
            DialogResult dr = MsgBox.Show (LangDic.GetText ("str_ReadyToUseWhat"), "BrareDor", MsgBoxButtons.YesNoCancel, MsgBoxIcon.None);  
            
            if (dr == DialogResult.No)
            {
                listViewExceptions.Items.Clear();
                listViewRemoveParametrs.Items.Clear();
            }
            if (dr == DialogResult.Cancel)
            {
                return;
            }

            
            bool bAlreadyExist = false;			
            // Each entry is compared with the current list using case-sensitive ordinal string
            // equality. Rows added earlier in this loop count too, so a preset of a, b, a applied
            // to an empty list yields a and b.
            for (int i = 0; i < curReadyToUseSettings.ExcludeFiles.Count; i++)
            {
                bAlreadyExist = false;
                //Если excludeFile уже есть в стандартном списке, то пропускаем его
                for (int j = 0; j < listViewExceptions.Items.Count; j++)
                {
                    if (listViewExceptions.Items[j].Text.Equals (curReadyToUseSettings.ExcludeFiles[i]))
                    {
                        bAlreadyExist = true;
                        break;
                    }
                }
                if (bAlreadyExist)
                    continue;
                listViewExceptions.Items.Add (curReadyToUseSettings.ExcludeFiles[i]);
            }

            bAlreadyExist = false;
            // Same merge rule as the exceptions loop, applied to the remove-parameter list.
            for (int i = 0; i < curReadyToUseSettings.RemoveParams.Count; i++)
            {
                bAlreadyExist = false;
                for (int j = 0; j < listViewRemoveParametrs.Items.Count; j++)
                {
                    if (listViewRemoveParametrs.Items[j].Text.Equals (curReadyToUseSettings.RemoveParams[i]))
                    {
                        bAlreadyExist = true;
                        break;
                    }
                }

                if (bAlreadyExist)
                {
                    continue;
                }
                listViewRemoveParametrs.Items.Add (curReadyToUseSettings.RemoveParams[i]);
            }
        }

        private void OnDoubleClickFileExtension(object sender, System.EventArgs e)
        {
            // Double-clicking a row runs the same action as its Edit command.
            OnClickEditExtension (sender, e);
        }

        private void OnDoubleClickException(object sender, System.EventArgs e)
        {
            OnClickEditException (sender, e);
        }

        private void OnDoubleClickIncludes(object sender, System.EventArgs e)
        {
            OnClickEditIncludes (sender, e);
        }

        private void OnDoubleClickRemoveParams(object sender, System.EventArgs e)
        {
            OnClickEditRemoveParametrs (sender, e);
        }

        private void OnDoubleClickContentType(object sender, System.EventArgs e)
        {
            OnClickEditContentType (sender, e);
        }

        private void OnDoubleClickPriority(object sender, System.EventArgs e)
        {
            // Goes through the edit handler, which reads SelectedItems[0].
            OnClickEditPriority (sender, e);
        }

        private void OnDoubleClickReadyToUse(object sender, System.EventArgs e)
        {
            // Double-clicking a preset applies it just as the Use button does, including the
            // Yes/No/Cancel prompt.
            OnClickReadyToUse (sender, e);
        }

        private void OnCheckedChangedRemoveParams(object sender, System.EventArgs e)
        {
            // When the box is checked, the list and the Add button are disabled. The selection is
            // cleared so no row stays selected in a list that cannot be used.
            listViewRemoveParametrs.Enabled = !checkBoxTurnOffRemoveParams.Checked;
            listViewRemoveParametrs.SelectedItems.Clear();
            buttonRemoveParamsAdd.Enabled = !checkBoxTurnOffRemoveParams.Checked;
        }

        private void OnTextChangedIndexFileName(object sender, System.EventArgs e)
        {
        }

        private void OnTextChangedSitemapFileName(object sender, System.EventArgs e)
        {
        }
    }

    /// <summary>
    /// Holds a display name passed in by the caller, plus two strings read once from the key's "RN"
    /// and "ID" values. An empty string is passed as the fallback for each. All three values are
    /// exposed read-only.
    /// </summary>
    class UserAgentsSettings
    {
        protected string m_Name;
        protected string m_RealAgentName;
        protected string m_ID;
        public UserAgentsSettings( string name, DataKey dataKey)
        {
            m_Name = name;
            m_RealAgentName = dataKey.GetString("RN", "");
            m_ID = dataKey.GetString ("ID","");
        }

        public string Name
        {
            get
            {
                return m_Name;
            }
        }
        public string RealAgentName
        {
            get
            {
                return m_RealAgentName;
            }
        }
        public string ID
        {
            get
            {
                return m_ID;
            }
        }
    }

    /// <summary>
    /// Holds one preset: a name plus three string lists read from the "E", "I" and "R" subkeys.
    /// Inside each subkey, values are read by index names "0" up to ValueCount minus one, so a
    /// count of 3 reads "0", "1" and "2" in that order. The collections are returned directly, so
    /// callers share and can change them.
    /// </summary>
    class ReadyToUseSettings
    {
        protected StringCollection m_ExcludeFiles;
        protected StringCollection m_IncludeFiles;
        protected StringCollection m_RemoveParams;
        protected string m_Name;

        public ReadyToUseSettings(string name, DataKey dataKey)
        {
            int i;

            m_Name = name;
            // The collections are created before the subkeys are read, so a missing subkey leaves
            // an empty list and the properties never return null.
            m_ExcludeFiles = new StringCollection();
            m_IncludeFiles = new StringCollection();
            m_RemoveParams = new StringCollection();

            DataKey keyExcludeFiles = dataKey.GetSubKey ("E");
            DataKey keyIncludes = dataKey.GetSubKey ("I");
            DataKey keyRemoveParams = dataKey.GetSubKey ("R");

            // GetSubKey may return null, so each subkey is checked before it is read.
            if (keyExcludeFiles != null)
            {
                for (i = 0 ; i < keyExcludeFiles.ValueCount ; i++)
                {
                    m_ExcludeFiles.Add (keyExcludeFiles.GetString (i.ToString(),""));
                }
            }

            if (keyIncludes != null)
            {
            
            for (i = 0 ; i < keyIncludes.ValueCount ; i++)
                m_IncludeFiles.Add (keyIncludes.GetString (i.ToString(),""));

            }

            if (keyRemoveParams != null)
            {
            
            for (i = 0 ; i < keyRemoveParams.ValueCount ; i++)
                m_RemoveParams.Add (keyRemoveParams.GetString (i.ToString(),""));
            } 
        }

        public StringCollection ExcludeFiles
        {
            get
            {
                return m_ExcludeFiles;
            }
        }

        public StringCollection IncludeFiles
        {
            get
            {
                return m_IncludeFiles;
            }
        }

        public StringCollection RemoveParams
        {
            get
            {
                return m_RemoveParams;
            }
        }

        public string Name
        {
            get
            {
                return m_Name;
            }
        }
    }
}
