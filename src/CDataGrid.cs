namespace Honeywell.ValveTool
{
    using System.Windows.Forms;

    /// <summary>Extension to the Windows DataGrid that exposes basic properties </summary>
    public class CDataGrid : DataGrid
    {
        /// <summary> Visibility of vertical scroll bar </summary>
        /// <returns> True if visible, else false </returns>
        public bool IsVertScrollBarVisible()
        {
            // VertScrollBar is protected on DataGrid, so this wrapper is the only way callers
            // outside the subclass can read it.
            return this.VertScrollBar.Visible;
        }
    }
}
