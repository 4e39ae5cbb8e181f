/*
 * Hosts an owner-drawn, single-select list inside a context menu's drop-down, where it behaves
 * like a menu whose rows are selected by pointer or arrow keys. Rows are kept in a
 * ScrollListSource: AddListItem stores them, SetCapability lets the source pick the visible ones
 * and copies their ListView items into the list, and ListClear empties both. Each selection change
 * restarts a one-shot timer, and its tick passes the selected row's Tag to the hover callback. A
 * click or Enter passes the Tag to the enter callback and closes the parent menu.
 * SetParentMenuItem must run before a click, Enter, Left or Right reaches the list, since those
 * paths close the menus it stores.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace tether_dravonor
{
    public partial class ScrollList : UserControl
    {
        /// <summary>
        /// Callback type for all three notifications; the argument is a row's Tag, or null for
        /// cancel.
        /// </summary>
        public delegate void delgOnChangeValue(object val);

        public ScrollList(delgOnChangeValue enterfunc, delgOnChangeValue cancelfunc, delgOnChangeValue hoverfunc, int hoverInterval, int lParentVal)
        {
            m_parentMenu = null;
            m_parentMenuItem = null;
            m_listSrc = new ScrollListSource();
            m_lParentValue = lParentVal;
            m_HoverTick = null;
            m_HoverTargetItem = null;
            m_hoverInterval = hoverInterval;
            lastMouseMovePoint = null;

            try
            {
                InitializeComponent();

                listScroll.SetDoubleBuffered();

                m_evEnterValue += enterfunc;
                m_evCancelValue += cancelfunc;
                m_evHoverChangeValue += hoverfunc;

                listScroll.SelectedIndexChanged += new EventHandler(OnListSelChanged);
                listScroll.Click += new EventHandler(OnListClick);
                listScroll.MouseMove += new MouseEventHandler(OnListMouseMove);
                listScroll.MouseLeave += new EventHandler(OnListMouseLeave);

                // OwnerDraw hands all painting to OnDrawListViewSubItem, so rows show only what
                // that handler draws.
                listScroll.OwnerDraw = true;
                listScroll.DrawSubItem += OnDrawListViewSubItem;

                // The timer is created stopped and is started only by OnListSelChanged.
                m_HoverTick = new Timer();
                m_HoverTick.Interval = m_hoverInterval;
                m_HoverTick.Stop();
                m_HoverTick.Tick += new EventHandler(OnHoverTick);
                lastMouseMovePoint = null;
            }
            catch (Exception)
            {
                // If any setup step throws, the partly built control is disposed before the
                // exception propagates, so no half-wired instance is left behind.
                base.Dispose(true);
                throw;
            }
        }

        public void SetParentMenuItem(ContextMenuStrip parentMenu, ToolStripMenuItem parentItem)
        {
            m_parentMenu = parentMenu;
            m_parentMenuItem = parentItem;
        }

        public void AddListItem(string name, int value, bool isSelected)
        {
            // The second argument is always 0 and the fourth always false here; the row is only
            // stored, and it reaches the screen once SetCapability runs.
            m_listSrc.AddItem(new ScrollListItem(name, 0, isSelected, false, m_lParentValue, value));
        }

        public unsafe void SetCapability(CrCapability* caps)
        {
            // The source decides from caps which stored rows are visible; rows are appended to
            // what the list already holds, so ListClear comes before a refresh.
            this.m_listSrc.SetVisible(caps);
            foreach (ScrollListItem itm in m_listSrc.GetVisibleList())
            {
                // A row whose Add throws is skipped, and the remaining rows are still added.
                try
                {
                    this.listScroll.Items.Add(itm.LvItem);
                }
				catch (Exception)
				{
				}
            }
        }

        public void ListClear()
        {
            this.m_listSrc.ClearVisible();
            // Items only: the columns stay for the rows that SetCapability adds again.
            this.listScroll.Items.Clear();
        }

        public void SelectItem(int val)
        {
            // Updates the selection in the source only; the ListView's own Selected flags are not
            // touched here.
            this.m_listSrc.SetOnlySelectItem(m_lParentValue, val);
        }

        public void EnsureVisible()
        {
			ScrollListView scrollListView = this.listScroll;
			if (scrollListView != null)
			{
            	// Focus comes first so the list takes the arrow keys; then only the first selected
            	// row is scrolled into view, and nothing scrolls when no row is selected.
            	scrollListView.Focus();
				int index = 0;
				if (0 < this.listScroll.Items.Count)
				{
					do
					{
						if (this.listScroll.Items[index].Selected)
						{
							this.listScroll.EnsureVisible(index);
							break;
						}
						index++;
					}
					while (index < this.listScroll.Items.Count);
				}
			}
        }

        private void OnListSelChanged(object sender, EventArgs e)
        {
            // Clearing first stops any running countdown, so the hover callback fires only for a
            // row that stays selected for a full interval: with 500 ms, crossing three rows in 300
            // ms reports none of them, and the last row is reported 500 ms after it was reached.
            ClearHoverTargetItem();

            if (listScroll.SelectedIndices.Count > 0)
            {
                int selIdx = listScroll.SelectedIndices[0];
                m_HoverTargetItem = this.listScroll.Items[selIdx];
                m_HoverTick.Interval = m_hoverInterval;
                m_HoverTick.Start();
            }
        }

        private void OnListClick(object sender, EventArgs e)
        {
            if (listScroll.SelectedItems.Count > 0)
            {
                ClearHoverTargetItem();

                // The Tag is read as a list of ints, and its first two entries go to
                // SetOnlySelectItem in the same order in which SelectItem passes the parent value
                // and the item value.
                List<int> lp = (List<int>)listScroll.SelectedItems[0].Tag;
                this.m_listSrc.SetOnlySelectItem(lp[0], lp[1]);

                delgOnChangeValue enterValue = m_evEnterValue;
                if (enterValue != null)
                {
                    enterValue(lp);
                }
                // The menu is closed only after the enter callback returns; m_parentMenu must have
                // been set by SetParentMenuItem.
                m_parentMenu.Close();
            }
        }

        private void OnListCancel(object sender, EventArgs e)
        {
            m_parentMenu.Close();
            // The menu is closed before the cancel callback runs, and that callback always
            // receives null.
            delgOnChangeValue cancelValue = m_evCancelValue;
            if (cancelValue != null)
            {
                cancelValue(null);
            }
        }

        private void OnListKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter acts as a click on the selected row and does nothing when no row is
                // selected.
                OnListClick(sender, e);
            }
            else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                // Left or Right closes only the parent item's drop-down, not the whole context
                // menu.
                m_parentMenuItem.DropDown.Close();
            }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                // Moves the selection by one row and clears it past either end instead of
                // wrapping: with 5 rows and row 4 selected, Down computes 5, which is not below 5,
                // so no row stays selected.
                int i = 0;
                int n = this.listScroll.Items.Count;
                System.Windows.Forms.ListView.SelectedIndexCollection list = listScroll.SelectedIndices;
                if (list.Count > 0)
                {
                    i = list[0];
                }
                for (int j = 0; j < n; j++)
                {
                    this.listScroll.Items[j].Selected = false;
                }
                if (e.KeyCode == Keys.Down)
                {
                    int next = i + 1;
                    if (next < this.listScroll.Items.Count)
                    {
                        this.listScroll.Items[next].Selected = true;
                    }
                }
                else if (e.KeyCode == Keys.Up)
                {
                    int previous = i - 1;
                    if (previous >= 0)
                    {
                        this.listScroll.Items[previous].Selected = true;
                    }
                }

                this.EnsureVisible();
                // Marking the key handled keeps the ListView from moving the selection a second
                // time.
                e.Handled = true;
            }
        }

        private void OnListMouseLeave(object sender, EventArgs e)
        {
            // Dropping the selection on leave raises OnListSelChanged, which stops any pending
            // hover report.
            int i = 0;
            int n = this.listScroll.Items.Count;
            for (i = 0; i < n; i++) {
                this.listScroll.Items[i].Selected = false;
            }
        }

        /// <summary>
        /// The row under the pointer becomes the only selected one, as in a menu. A move event
        /// at the point of the last one (sent when the list scrolls under a resting pointer) is
        /// ignored, so it does not undo a selection made with the keys.
        /// </summary>
        private void OnListMouseMove(object sender, MouseEventArgs e)
        {
            Point pt = e.Location;
            // The point is boxed in a ValueType field so that null can mean no move has been seen
            // yet.
            if (lastMouseMovePoint != null && (Point)lastMouseMovePoint == pt)
            {
                return;
            }
            lastMouseMovePoint = pt;

            ListViewItem item = this.listScroll.GetItemAt(e.X, e.Y);
            // Nothing is done off the rows or when this row is already the only selection, so
            // moving within a row does not restart the hover countdown.
            if (item == null || (item.Selected && this.listScroll.SelectedIndices.Count == 1))
            {
                return;
            }
            int n = this.listScroll.Items.Count;
            for (int i = 0; i < n; i++)
            {
                // The other rows are cleared before this one is set, so the list never holds two
                // selected rows.
                if (this.listScroll.Items[i] != item)
                {
                    this.listScroll.Items[i].Selected = false;
                }
            }
            item.Selected = true;
        }

        /// <summary>
        /// Draws a row: the highlight when selected, the check mark image in the first column and
        /// the item's name in the second. The rows have no second sub-item, so the name is drawn
        /// with the first cell.
        /// </summary>
        private void OnDrawListViewSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            bool sel = e.Item.Selected;
            Color fore = sel ? SystemColors.HighlightText : this.listScroll.ForeColor;
            Rectangle rc = e.Bounds;
            Rectangle rcText = rc;

            if (e.ColumnIndex == 0)
            {
                // The first cell may report the whole row: keep it to its column.
                int rowWidth = 0;
                foreach (ColumnHeader col in this.listScroll.Columns)
                {
                    rowWidth += col.Width;
                }
                if (0 < this.listScroll.Columns.Count)
                {
                    rc.Width = this.listScroll.Columns[0].Width;
                }
                rcText = new Rectangle(rc.Right, rc.Y, Math.Max(rowWidth - rc.Width, 0), rc.Height);
            }

            using (SolidBrush back = new SolidBrush(sel ? SystemColors.Highlight : this.listScroll.BackColor))
            {
                e.Graphics.FillRectangle(back, rc);
                // When there is no second sub-item, the name's area is filled together with the
                // first cell.
                if (e.ColumnIndex == 0 && e.Item.SubItems.Count < 2)
                {
                    e.Graphics.FillRectangle(back, rcText);
                }
            }

            TextFormatFlags flags = TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            if (e.ColumnIndex == 0)
            {
                int img = e.Item.ImageIndex;
                // The image is drawn only for an index inside the image list and is centred in the
                // cell: for example, a 16-pixel image in the 20-pixel column starts 2 pixels in.
                if (0 <= img && img < this.ilCheckMark.Images.Count)
                {
                    Size sz = this.ilCheckMark.ImageSize;
                    this.ilCheckMark.Draw(e.Graphics, rc.X + (rc.Width - sz.Width) / 2, rc.Y + (rc.Height - sz.Height) / 2, img);
                }
                if (e.Item.SubItems.Count < 2)
                {
                    TextRenderer.DrawText(e.Graphics, e.Item.Text, this.listScroll.Font, rcText, fore, flags);
                }
            }
            else
            {
                // Any other column draws its own sub-item text within its own bounds.
                TextRenderer.DrawText(e.Graphics, e.SubItem.Text, this.listScroll.Font, rc, fore, flags);
            }
        }

        /// <summary>
        /// Returns the row waiting for its hover report, or null when no countdown is running.
        /// </summary>
        protected ListViewItem GetHoverTargetItem()
        {
            return m_HoverTargetItem;
        }

        protected void ClearHoverTargetItem()
        {
            // Stopping the timer and resetting its interval makes the next Start count a full
            // interval.
            m_HoverTick.Stop();
            m_HoverTick.Interval = m_hoverInterval;
            m_HoverTargetItem = null;
        }

        private void OnHoverTick(object sender, EventArgs e)
        {
            ListViewItem hvrItm = m_HoverTargetItem;
            if (hvrItm != null)
            {
                delgOnChangeValue hoverChangeValue = m_evHoverChangeValue;
                if (hoverChangeValue != null)
                {
                    // The hover callback receives the row's Tag object, the same value the enter
                    // path reads as a list of ints.
                    hoverChangeValue(hvrItm.Tag);
                }
            }

            // Clearing after the call makes the timer one-shot, so a row is reported once per
            // selection.
            this.ClearHoverTargetItem();
        }

        private System.Windows.Forms.ContextMenuStrip m_parentMenu;
        private ToolStripMenuItem m_parentMenuItem;
        /// <summary>
        /// Holds every added row; the list shows only those rows that SetCapability lets the source
        /// mark visible.
        /// </summary>
        private ScrollListSource m_listSrc;
        /// <summary>
        /// Passed into every row this control creates, and used as the first key in SelectItem.
        /// </summary>
        private int m_lParentValue;

        private System.Windows.Forms.Timer m_HoverTick;
        /// <summary>
        /// Row whose hover report is pending; it is set on a selection change and cleared on a
        /// tick, a click or the next selection change.
        /// </summary>
        private System.Windows.Forms.ListViewItem m_HoverTargetItem;
        private int m_hoverInterval;

        private ValueType lastMouseMovePoint;

        private event delgOnChangeValue m_evEnterValue;
        private event delgOnChangeValue m_evCancelValue;
        private event delgOnChangeValue m_evHoverChangeValue;
    }
}
#pragma warning restore 1591
