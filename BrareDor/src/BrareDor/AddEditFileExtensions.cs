using System;
using BELVOVEX.NET;

namespace BrareDor
{
    /// <summary>
    /// Adds or edits one file extension the crawler follows: the list dialog of the project
    /// settings with its own caption.
    /// </summary>
    public class AddEditFileExtensions : AddEditRemoveParametrs
    {
        public AddEditFileExtensions()
        {
            Name = "AddEditFileExtensions";
            Label.Text = LangDic.GetText("labelExtension");
        }
    }
}
