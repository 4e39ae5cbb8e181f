/*
 * Wraps one ListViewItem together with a parent value and a value, and keeps its own visible and
 * selected flags. Selection is mirrored onto the ListViewItem through SetSelectState, which also
 * switches its image index between 0 and 1. The visible flag is only stored here and never changes
 * the ListViewItem.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace tether_dravonor
{
    class ScrollListItem : IDisposable
    {
        private ListViewItem m_lvItem;
        private bool m_bVisible;
        private bool m_bSelected;
        private int m_valParent;
        private int m_val;


        public int Value
        {
            get { return m_val; }
        }
        public int ParentValue
        {
            get { return m_valParent; }
        }
        public ListViewItem LvItem
        {
            get { return m_lvItem; }
        }

        public bool Visible
        {
            get { return m_bVisible; }
            set { m_bVisible = value; }
        }
        public bool Selected
        {
            get { return m_bSelected; }
            set
            {
                m_bSelected = value;
                // Every assignment rewrites the ListViewItem's image index and selection, even
                // when the value is unchanged.
                SetSelectState(value);
            }
        }

        public ScrollListItem(string n, int nImgIndex,
            bool bSel, bool bVisible,
            int valParent, int val)
        {
            m_lvItem = null;

            m_bVisible = bVisible;
            m_bSelected = bSel;
            m_valParent = valParent;
            m_val = val;

            m_lvItem = new ListViewItem();
            m_lvItem.ImageIndex = nImgIndex;
            m_lvItem.Text = n;
            
            // The tag carries the pair in the order parent value, then value.
            List<int> tag = new List<int>();
            tag.Add(m_valParent);
            tag.Add(m_val);

            m_lvItem.Tag = tag;

            // This runs after the image index is set, so the nImgIndex argument is replaced by 1
            // when bSel is true and by 0 otherwise.
            SetSelectState(bSel);
        }

        public bool IsSame(int valParent, int val)
        {
            // Both values must match, so two items with the same Value but different parents are
            // not the same.
            return (m_valParent == valParent) && (m_val == val);
        }

        private void SetSelectState(bool bSel)
        {
            if (bSel)
            {
                m_lvItem.ImageIndex = 1;
                m_lvItem.Selected = true;
            }
            else
            {
                m_lvItem.ImageIndex = 0;
                m_lvItem.Selected = false;
            }
        }

        #region IDisposable メンバ

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                //管理リソースの開放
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
