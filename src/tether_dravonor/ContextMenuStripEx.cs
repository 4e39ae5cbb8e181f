/*
 * Extends a context menu's wheel handling by calling private members of ToolStripDropDownMenu
 * through reflection. MouseWheelEx turns a wheel delta into a direction and a count of notches
 * with calculationMouseWheelAction, then finds the starting item and walks over selectable items.
 * It then scrolls with PerformScroll and moves the highlight with ChangeSelectionEx. Both helpers
 * look their private members up by name on every call and do nothing when a lookup finds none.
 */
using System;
using System.Windows.Forms;

namespace tether_dravonor
{
    public class ContextMenuStripEx : ContextMenuStrip
    {
        public void ChangeSelectionEx(ToolStripItem item)
        {
            Type st = typeof(ToolStripDropDownMenu);
            // ChangeSelection is matched by name and by a single ToolStripItem parameter; it is
            // invoked on this menu, which derives from ToolStripDropDownMenu.
            System.Reflection.MethodInfo mi = st.GetMethod("ChangeSelection", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(ToolStripItem) }, null);
            if (mi != null) mi.Invoke(this, new object[] { item });
        }

        public void PerformScroll(bool up, int count)
        {
            Type st = typeof(ToolStripDropDownMenu);

            string name;

            if (up == true) name = "upScrollButton";
            else name = "downScrollButton";

            System.Reflection.FieldInfo fi = st.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.GetField);

            if (fi != null)
            {
                // as yields null when the field holds another type, and a null scroll skips every
                // step below.
                ToolStripControlHost scroll = fi.GetValue(this) as ToolStripControlHost;
                System.Reflection.MethodInfo mi = st.GetMethod("ScrollInternal", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.InvokeMethod, null, new Type[] { typeof(bool) }, null);

                if (0 < count)
                {
                    for (int i = count; 0 < i; i--)
                    {
                        // Visible and Enabled are read again before each step, so the remaining
                        // steps are skipped once the button is hidden or disabled.
                        if (scroll != null && scroll.Visible == true && scroll.Enabled == true && mi != null) mi.Invoke(this, new object[] { up });
                    }
                }
            }
        }

        /// <summary>
        /// A positive delta means up. Zero or negative means down, and val is made its absolute
        /// value: -240 becomes 240 with direction false.
        /// </summary>
        unsafe public void calculationMouseWheelAction(int* val, bool* direction)
        {
            if (0 < *val) *direction = true;
            else
            {
                *direction = false;
                *val = -*val;
            }
        }

        /// <summary>
        /// Wheel handler of the menu: each notch scrolls the list one step and moves the selection
        /// to the next selectable item in the wheel's direction (up: towards the first item),
        /// stopping at the ends. With no selected item it starts from the checked one.
        /// </summary>
        unsafe public void MouseWheelEx(object sender, MouseEventArgs e)
        {
            int val = e.Delta;
            bool up = false;
            calculationMouseWheelAction(&val, &up);

            // Whole notches: with a step of 120, a delta of 240 gives 2.
            int count = val / SystemInformation.MouseWheelScrollDelta;
            // A partial notch such as 60 still counts as one step; a zero delta returns without
            // doing anything.
            if (count == 0 && 0 < val) count = 1;
            if (count <= 0) return;

            int n = this.Items.Count;
            int index = -1;
            for (int i = 0; i < n; i++)
            {
                if (this.Items[i].Selected)
                {
                    index = i;
                    break;
                }
            }
            if (index < 0)
            {
                for (int i = 0; i < n; i++)
                {
                    ToolStripMenuItem mi = this.Items[i] as ToolStripMenuItem;
                    if (mi != null && mi.Checked)
                    {
                        index = i;
                        break;
                    }
                }
            }
            // Nothing to start from: the first step lands on the first (down) or last (up) item.
            if (index < 0 && up) index = n;

            int target = index;
            for (int step = 0; step < count; step++)
            {
                int next = target;
                do
                {
                    // Separators and hidden, disabled or unselectable items are skipped, and the
                    // walk may leave the list at either end.
                    next = up ? next - 1 : next + 1;
                }
                while (0 <= next && next < n && !IsWheelSelectable(this.Items[next]));
                // Leaving the list stops the walk, and the target stays on the last item reached.
                if (next < 0 || n <= next) break;
                target = next;
            }

            PerformScroll(up, count);
            // The selection changes only if the walk moved, while the scroll runs by count even
            // when it did not.
            if (target != index && 0 <= target && target < n) ChangeSelectionEx(this.Items[target]);

            HandledMouseEventArgs he = e as HandledMouseEventArgs;
            // Marking the event handled keeps it from being passed on for the default wheel
            // handling.
            if (he != null) he.Handled = true;
        }

        private static bool IsWheelSelectable(ToolStripItem item)
        {
            return item.Available && item.Enabled && item.CanSelect && !(item is ToolStripSeparator);
        }
    }
}
