using System.Windows.Forms;

namespace BrareDor
{
	/// <summary>
	/// Класс построителя пустого контекстного меню
	/// </summary>
	internal class EmptyMenuBuilder : MenuBuilder
	{
        /// <summary>
        /// Adds nothing, so the given menu and list stay exactly as they were passed in.
        /// </summary>
        public override void BuildMenu(ContextMenuStrip contextMenuStrip, ListView list)
        {
        }
	}
}
