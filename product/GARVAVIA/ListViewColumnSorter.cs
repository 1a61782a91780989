using System;
using System.Collections;
using System.Windows.Forms;

namespace GARVAVIA
{
    /// <summary>
    /// This class is an implementation of the 'IComparer' interface.
    /// </summary>
    public sealed class ListViewColumnSorter : IComparer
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
        private CaseInsensitiveComparer ObjectCompare;

        /// <summary>
        /// Class constructor.  Initializes various elements
        /// </summary>
        public ListViewColumnSorter(System.Globalization.CultureInfo ci )
        {
            // Initialize the sort order to 'ascending'
            OrderOfSort = SortOrder.Ascending;

            // Initialize the CaseInsensitiveComparer object
            ObjectCompare = new CaseInsensitiveComparer(ci);
        }

        /// <summary>
        /// This method is inherited from the IComparer interface.
        /// </summary>
        /// <param name="x">Object x.</param>
        /// <param name="y">Object y.</param>
        /// <returns>Return the compare result object</returns>
        public int Compare(object x, object y)
        {
            // Both items must be ListViewItem objects with a subitem at ColumnToSort. Otherwise
            // the cast or the index throws.
            int compareResult;
            
            // Compare the two items
            ListViewItem listviewX, listviewY;
            listviewX = (ListViewItem)x;
            listviewY = (ListViewItem)y;
            // Compares the subitem texts without regard to case, using the culture passed to the
            // constructor. For example, "abc" and "ABC" compare as 0.
            compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);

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
                // Return '0' to indicate that they are equal
                return 0;
            }            
        }

        /// <summary>
        /// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '0').
        /// </summary>
        /// <value>Value for the column to sort</value>
        public int SortColumn
        {
            set
            {
                // The value is not range-checked here. An index beyond a row's subitems only fails
                // later, inside Compare.
                ColumnToSort = value;
            }
            get
            {
                return ColumnToSort;
            }
        }

        /// <summary>
        /// Gets or sets the order of sorting to apply (i.e. 'Ascending' or 'Descending').
        /// </summary>
        public SortOrder Order
        {
            set
            {
                // Only Ascending and Descending produce a real order. SortOrder.None makes every
                // pair compare equal.
                OrderOfSort = value;
            }
            get
            {
                return OrderOfSort;
            }
        }
    }
}
