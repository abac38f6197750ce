// Stand-in for GongSolutions.Wpf.DragDrop.DragDrop (package gong-wpf-dragdrop): an item of an ItemsControl that is a
// drag source can be dragged to another place in the same list, when it is also a drop target, and is moved there in
// its ItemsSource (an IList).
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GongSolutions.Wpf.DragDrop
{
    public static class DragDrop
    {
        public static readonly DependencyProperty IsDragSourceProperty = DependencyProperty.RegisterAttached(
            "IsDragSource", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, OnIsDragSourceChanged));

        public static readonly DependencyProperty IsDropTargetProperty = DependencyProperty.RegisterAttached(
            "IsDropTarget", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, OnIsDropTargetChanged));

        private static ItemsControl _source;
        private static object _draggedItem;
        private static Point _startPoint;

        public static void SetIsDragSource(UIElement element, bool value)
        {
            element.SetValue(IsDragSourceProperty, value);
        }

        public static void SetIsDropTarget(UIElement element, bool value)
        {
            element.SetValue(IsDropTargetProperty, value);
        }

        private static void OnIsDragSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ItemsControl itemsControl)
            {
                itemsControl.PreviewMouseLeftButtonDown -= OnMouseDown;
                itemsControl.PreviewMouseMove -= OnMouseMove;
                if ((bool)e.NewValue)
                {
                    itemsControl.PreviewMouseLeftButtonDown += OnMouseDown;
                    itemsControl.PreviewMouseMove += OnMouseMove;
                }
            }
        }

        private static void OnIsDropTargetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ItemsControl itemsControl)
            {
                itemsControl.AllowDrop = (bool)e.NewValue;
                itemsControl.Drop -= OnDrop;
                if ((bool)e.NewValue)
                {
                    itemsControl.Drop += OnDrop;
                }
            }
        }

        private static void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            _startPoint = e.GetPosition(null);
            _draggedItem = ItemAt((ItemsControl)sender, e.OriginalSource);
        }

        private static void OnMouseMove(object sender, MouseEventArgs e)
        {
            Vector moved = e.GetPosition(null) - _startPoint;
            if (e.LeftButton != MouseButtonState.Pressed || _draggedItem == null
                || (System.Math.Abs(moved.X) < SystemParameters.MinimumHorizontalDragDistance && System.Math.Abs(moved.Y) < SystemParameters.MinimumVerticalDragDistance))
            {
                return;
            }
            _source = (ItemsControl)sender;
            System.Windows.DragDrop.DoDragDrop(_source, _draggedItem, DragDropEffects.Move);
            _source = null;
            _draggedItem = null;
        }

        private static void OnDrop(object sender, DragEventArgs e)
        {
            var itemsControl = (ItemsControl)sender;
            // Only the list the drag started from takes the drop, unlike gong-wpf-dragdrop, whose
            // default handler also moves items between different lists.
            if (itemsControl != _source || !(itemsControl.ItemsSource is IList list))
            {
                return;
            }
            int from = list.IndexOf(_draggedItem);
            object target = ItemAt(itemsControl, e.OriginalSource);
            // The item goes to the index of the item it was dropped on, or last when dropped on
            // empty space; the library instead inserts before or after the target, depending on
            // which half of it the mouse is over.
            int to = target == null ? list.Count - 1 : list.IndexOf(target);
            if (from >= 0 && to >= 0 && from != to)
            {
                list.RemoveAt(from);
                list.Insert(to, _draggedItem);
            }
            e.Handled = true;
        }

        private static object ItemAt(ItemsControl itemsControl, object element)
        {
            DependencyObject container = element is DependencyObject child ? ItemsControl.ContainerFromElement(itemsControl, child) : null;
            return container == null ? null : itemsControl.ItemContainerGenerator.ItemFromContainer(container);
        }
    }
}
