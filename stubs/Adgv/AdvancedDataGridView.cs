// Stand-in for ADGV.AdvancedDataGridView (a DataGridView with filter and sort menus in its column headers),
// which can't be had here. It has no header menus: FilterString and SortString hold the filter and sort
// expressions a user would have picked; setting one raises its Changed event, as picking in the menu does.
using System;
using System.Windows.Forms;

namespace ADGV
{
    public class AdvancedDataGridView : DataGridView
    {
        string filterString = "";
        string sortString = "";

        public bool AutoGenerateContextFilters { get; set; }
        public bool DateWithTime { get; set; }
        public bool TimeFilter { get; set; }

        public event EventHandler FilterStringChanged;
        public event EventHandler SortStringChanged;

        /// <summary>The filter expression picked (a DataView RowFilter); setting it raises FilterStringChanged.</summary>
        public string FilterString
        {
            get { return filterString; }
            set
            {
                filterString = value ?? "";
                FilterStringChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The sort expression picked (a DataView Sort); setting it raises SortStringChanged.</summary>
        public string SortString
        {
            get { return sortString; }
            set
            {
                sortString = value ?? "";
                SortStringChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
