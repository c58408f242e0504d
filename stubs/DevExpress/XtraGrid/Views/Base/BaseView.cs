// Stand-in for DevExpress.XtraGrid.Views.Base (not served here): BaseView, the view a GridControl shows.
using System;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;
        private int initCount, updateCount;

        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public int DetailHeight { get; set; } = 350;
        public BorderStyles BorderStyle { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value)
                {
                    return;
                }
                gridControl = value;
                if (gridControl != null && gridControl.MainView == null)
                {
                    gridControl.MainView = this;
                }
                OnGridControlChanged();
            }
        }

        internal bool IsLocked
        {
            get { return initCount > 0 || updateCount > 0 || (gridControl != null && gridControl.IsInitializing); }
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0)
            {
                OnUnlocked();
            }
        }

        public virtual void BeginUpdate()
        {
            updateCount++;
        }

        public virtual void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0)
            {
                OnUnlocked();
            }
        }

        /// <summary>
        /// Invalidate and RefreshData have empty bodies in this stub and do nothing unless a
        /// subclass overrides them, while in DevExpress they repaint the view and reload its data.
        /// </summary>
        public virtual void Invalidate()
        {
        }

        public virtual void RefreshData()
        {
        }

        public virtual BaseViewInfo GetViewInfo()
        {
            return new BaseViewInfo(this);
        }

        protected virtual void OnGridControlChanged()
        {
        }

        protected virtual void OnUnlocked()
        {
        }
    }

    public class BaseViewInfo
    {
        public BaseViewInfo(BaseView view)
        {
            View = view;
        }

        public BaseView View { get; }
    }
}
