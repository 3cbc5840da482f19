using System;
using System.Windows.Forms;

namespace IP_Wizard_III
{
    /// <summary>
    /// Compares ListView rows by one column as dotted IPv4 addresses, as whole numbers or as
    /// case-insensitive text. The result is inverted for Descending.
    /// </summary>
    public class ListViewColumnSorter : System.Collections.IComparer
    {
        /// <summary>
        /// Specifies the column to be sorted
        /// </summary>
        private int ColumnToSort;
        /// <summary>
        /// Specifies the order in which to sort (i.e. 'Ascending').
        /// </summary>
        private SortOrder OrderOfSort;
        /// <summary>
        /// Case insensitive comparer object
        /// </summary>
        private System.Collections.CaseInsensitiveComparer ObjectCompare;
        /// <summary>
        /// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '0').
        /// </summary>
        public int SortColumn
        {
            set
            {
                ColumnToSort = value;
            }
            get
            {
                return ColumnToSort;
            }
        }
        /// <summary>
        /// Gets or sets the order of sorting to apply (for example, 'Ascending' or 'Descending').
        /// </summary>
        public SortOrder Order
        {
            set
            {
                OrderOfSort = value;
            }
            get
            {
                return OrderOfSort;
            }
        }

        private ContentType vm_tContentType = ContentType.String;
        /// <summary>
        /// Set this together with SortColumn, because the column's text has to fit the chosen type.
        /// </summary>
        public ContentType ColumnContentType
        {
            set
            {
                vm_tContentType = value;
            }
            get
            {
                return vm_tContentType;
            }
        }

        /// <summary>
        /// Class constructor.  Initializes various elements
        /// </summary>
        public ListViewColumnSorter()
        {
            m_S_InitListViewColumnSorter();
        }

        public void m_S_InitListViewColumnSorter()
        {
            // Initialize the column to '0'
            ColumnToSort = 0;

            // Initialize the sort order to 'none'
            OrderOfSort = SortOrder.None;

            // Initialize the CaseInsensitiveComparer object
            ObjectCompare = new System.Collections.CaseInsensitiveComparer();
        }

        /// <summary>
        /// This method is inherited from the IComparer interface.  
        /// It compares the two objects passed using a case 
        /// insensitive comparison.
        /// </summary>
        /// <param name="x">First object to be compared</param>
        /// <param name="y">Second object to be compared</param>
        /// <returns>The result of the comparison. "0" if equal, 
        ///          negative if 'x' is less than 'y' and positive
        ///          if 'x' is greater than 'y'</returns>
        public int Compare(Object x, Object y)
        {
            // Any failure to parse or index returns 0, so rows that cannot be read count as equal
            // and no exception reaches the ListView sort.
            try
            {
                // Compare the two items
                int compareResult;

                ListViewItem listviewX, listviewY;

                // Cast the objects to be compared to ListViewItem objects
                listviewX = (ListViewItem)x;
                listviewY = (ListViewItem)y;

                if (vm_tContentType == ContentType.IP)
                {
                    string[] vm_sIPx = listviewX.SubItems[ColumnToSort].Text.Split('.');
                    string[] vm_sIPy = listviewY.SubItems[ColumnToSort].Text.Split('.');

                    long vm_nValueX = (long)System.Convert.ToInt32(vm_sIPx[0]) << 24;
                    vm_nValueX |= (long)System.Convert.ToInt32(vm_sIPx[1]) << 16;
                    vm_nValueX |= (long)System.Convert.ToInt32(vm_sIPx[2]) << 8;
                    vm_nValueX |= (long)System.Convert.ToInt32(vm_sIPx[3]);

                    long vm_nValueY = (long)System.Convert.ToInt32(vm_sIPy[0]) << 24;
                    vm_nValueY |= (long)System.Convert.ToInt32(vm_sIPy[1]) << 16;
                    vm_nValueY |= (long)System.Convert.ToInt32(vm_sIPy[2]) << 8;
                    vm_nValueY |= (long)System.Convert.ToInt32(vm_sIPy[3]);

                    compareResult = vm_nValueX.CompareTo(vm_nValueY);
                }
                else if (vm_tContentType == ContentType.Number)
                {
                    int vm_nValueX = System.Convert.ToInt32(listviewX.SubItems[ColumnToSort].Text);
                    int vm_nValueY = System.Convert.ToInt32(listviewY.SubItems[ColumnToSort].Text);
                    // The sign of the difference gives the order, which holds while the difference
                    // fits in an int.
                    compareResult = vm_nValueX - vm_nValueY;
                }
                else
                {
                    // Compare the two items
                    compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);
                }

                // Calculate correct return value based on object comparison
                if (OrderOfSort == SortOrder.Ascending)
                {
                    // Ascending sort is selected, return normal result of compare operation
                    return compareResult;
                }
                else if (OrderOfSort == SortOrder.Descending)
                {
                    // Descending sort is selected, return negative result of compare operation
                    return (-compareResult);
                }
                else
                {
                    // Return '0' to indicate they are equal
                    return 0;
                }
            }
            catch (Exception ex)
            {
                // Also reached when the cell text is not a valid IP or number for the chosen
                // ContentType.
                return 0;
            }
        }
    }
}
