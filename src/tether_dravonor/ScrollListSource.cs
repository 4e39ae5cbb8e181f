/*
 * Holds every ScrollListItem keyed by its Value, plus a list of the items that are currently
 * visible. SetVisible rebuilds that list from a capability's value array. The selection methods
 * act only on visible items, so items hidden by the last SetVisible keep whatever selection they
 * had. GetVisibleList hands out the list itself rather than a copy, so it changes whenever
 * SetVisible or ClearVisible runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace tether_dravonor
{
    class ScrollListSource : IDisposable
    {

        private Dictionary<int, ScrollListItem> m_mapItems;
        private List<ScrollListItem> m_listVisibleItems;

        public ScrollListSource()
        {
            m_mapItems = null;
            m_listVisibleItems = null;

            m_mapItems = new Dictionary<int, ScrollListItem>();
            m_listVisibleItems = new List<ScrollListItem>();
        }

        public void AddItem(ScrollListItem item)
        {
            // Items are keyed by Value alone, so a later item with the same Value is silently
            // dropped even if its parent value differs, and the first one added stays.
            if (!m_mapItems.ContainsKey(item.Value))
            {
                m_mapItems.Add(item.Value, item);
            }
        }

        public List<ScrollListItem> GetVisibleList()
        {
            return m_listVisibleItems;
        }

        public void ClearSelection()
        {
            foreach (ScrollListItem item in m_listVisibleItems)
            {
                item.Selected = false;
            }
        }

        public bool SetOnlySelectItem(int valParent, int val)
        {
            bool found = false;
            
            // Each visible item is set one way or the other, so the other items are deselected.
            // Visible items have distinct Values, so at most one can match. A false result means
            // none was found and every visible item ends up deselected.
            foreach (ScrollListItem item in m_listVisibleItems)
            {
                if (item.IsSame(valParent, val))
                {
                    item.Selected = true;
                    found = true;
                }
                else
                {
                    item.Selected = false;
                }
            }

            return found;
        }

        /// <summary>
        /// Marks visible exactly the items whose value the capability lists and rebuilds the
        /// visible list from them, in the order the items were added.
        /// </summary>
        public unsafe void SetVisible(CrCapability* caps)
        {
            // Clearing first means a null capability leaves no item visible.
            ClearVisible();
            if (caps == null)
            {
                return;
            }

            // The count is clamped into 0..64 before values is indexed. For example, a count of -3
            // reads nothing and a count of 100 reads only the first 64 entries.
            int count = Math.Min(Math.Max(caps->count, 0), 64);
            HashSet<int> allowed = new HashSet<int>();
            for (int i = 0; i < count; i++)
            {
                allowed.Add(caps->values[i]);
            }

            foreach (ScrollListItem item in m_mapItems.Values)
            {
                if (allowed.Contains(item.Value))
                {
                    item.Visible = true;
                    m_listVisibleItems.Add(item);
                }
            }
        }

        public void ClearVisible()
        {
            foreach (ScrollListItem item in m_mapItems.Values)
            {
                item.Visible = false;
            }
            m_listVisibleItems.Clear();
        }

        #region IDisposable メンバ

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                //管理リソースの開放
                IDisposable disposableList = m_listVisibleItems as IDisposable;
                if (disposableList != null)
                {
                    disposableList.Dispose();
                }

                IDisposable disposableMap = m_mapItems as IDisposable;
                if (disposableMap != null)
                {
                    disposableMap.Dispose();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        #endregion

    }
}
