// Stand-in for DevExpress.Utils.DragDrop (not served here): the drag-and-drop behaviour and its events. The
// control that hosts the target (a grid view) raises them through the Raise* methods as rows are dragged.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Behaviors;

namespace DevExpress.Utils.DragDrop
{
    public enum DragDropActions
    {
        None,
        Copy,
        Move,
        Link,
        All
    }

    public enum InsertType
    {
        None,
        Before,
        After,
        AsChild
    }

    public class BeginDragDropEventArgs : CancelEventArgs
    {
        public BeginDragDropEventArgs(object source, object data, Image previewImage)
        {
            Source = source;
            Data = data;
            PreviewImage = previewImage;
        }

        public object Source { get; }
        public object Data { get; set; }
        public Image PreviewImage { get; set; }
    }

    public class DragOverEventArgs : EventArgs
    {
        public DragOverEventArgs(object source, object target, object data, Point location)
        {
            Source = source;
            Target = target;
            Data = data;
            Location = location;
        }

        public object Source { get; }
        public object Target { get; }
        public object Data { get; }
        public Point Location { get; }
        public DragDropActions Action { get; set; }
        public InsertType InsertType { get; set; }
        public object InsertIndicatorLocation { get; set; }
        public bool Handled { get; set; }
    }

    public class DragDropEventArgs : EventArgs
    {
        public DragDropEventArgs(object source, object target, object data, Point location, DragDropActions action, InsertType insertType)
        {
            Source = source;
            Target = target;
            Data = data;
            Location = location;
            Action = action;
            InsertType = insertType;
        }

        public object Source { get; }
        public object Target { get; }
        public object Data { get; }
        public Point Location { get; }
        public DragDropActions Action { get; }
        public InsertType InsertType { get; }
        public bool Handled { get; set; }
    }

    public delegate void BeginDragDropEventHandler(object sender, BeginDragDropEventArgs e);

    public delegate void DragOverEventHandler(object sender, DragOverEventArgs e);

    public delegate void DragDropEventHandler(object sender, DragDropEventArgs e);

    // A component the designer puts on a form to receive the drag events of the behaviours made with it.
    public class DragDropEvents : Component
    {
        public DragDropEvents()
        {
        }

        public DragDropEvents(IContainer container)
        {
            container?.Add(this);
        }

        /// <summary>
        /// This stub has only these three events; the library's DragDropEvents also raises
        /// DragEnter, DragLeave and EndDragDrop, so handlers for those have nothing to attach to
        /// here.
        /// </summary>
        public event BeginDragDropEventHandler BeginDragDrop;
        public event DragOverEventHandler DragOver;
        public event DragDropEventHandler DragDrop;

        internal void OnBeginDragDrop(object sender, BeginDragDropEventArgs e)
        {
            BeginDragDrop?.Invoke(sender, e);
        }

        internal void OnDragOver(object sender, DragOverEventArgs e)
        {
            DragOver?.Invoke(sender, e);
        }

        internal void OnDragDrop(object sender, DragDropEventArgs e)
        {
            DragDrop?.Invoke(sender, e);
        }
    }

    /// <summary>
    /// In this stub the behaviour does not watch the mouse or the drag messages of its target, so
    /// its events fire only when the host calls the Raise methods; the library's DragDropBehavior
    /// starts and tracks drags of the attached control by itself.
    /// </summary>
    public class DragDropBehavior : Behavior
    {
        private DragDropEvents events;

        public Type SourceType { get; private set; }
        public bool AllowDrop { get; set; }
        public bool AllowDrag { get; set; }
        public bool PreviewVisible { get; set; }
        public bool InsertIndicatorVisible { get; set; }

        public event BeginDragDropEventHandler BeginDragDrop;
        public event DragOverEventHandler DragOver;
        public event DragDropEventHandler DragDrop;

        public static DragDropBehavior Create(Type sourceType, bool allowDrop, bool allowDrag, bool previewVisible, bool insertIndicatorVisible, DragDropEvents events)
        {
            return new DragDropBehavior
            {
                SourceType = sourceType,
                AllowDrop = allowDrop,
                AllowDrag = allowDrag,
                PreviewVisible = previewVisible,
                InsertIndicatorVisible = insertIndicatorVisible,
                events = events
            };
        }

        public static DragDropBehavior Create(Type sourceType, bool allowDrop, bool allowDrag, DragDropEvents events)
        {
            return Create(sourceType, allowDrop, allowDrag, true, true, events);
        }

        // Called by the host when a drag starts; false when a handler cancelled it.
        public bool RaiseBeginDragDrop(BeginDragDropEventArgs e)
        {
            BeginDragDrop?.Invoke(this, e);
            events?.OnBeginDragDrop(this, e);
            return !e.Cancel;
        }

        public void RaiseDragOver(DragOverEventArgs e)
        {
            DragOver?.Invoke(this, e);
            events?.OnDragOver(this, e);
        }

        public void RaiseDragDrop(DragDropEventArgs e)
        {
            DragDrop?.Invoke(this, e);
            events?.OnDragDrop(this, e);
        }

        public static DragDropEffects ToEffects(DragDropActions action)
        {
            switch (action)
            {
                case DragDropActions.Copy: return DragDropEffects.Copy;
                case DragDropActions.Move: return DragDropEffects.Move;
                case DragDropActions.Link: return DragDropEffects.Link;
                case DragDropActions.All: return DragDropEffects.All;
                default: return DragDropEffects.None;
            }
        }
    }
}
