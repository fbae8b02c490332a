/*
 * FindVisualParent and GetParent walk up the visual or logical tree from obj itself and return the
 * first T. They return null at the root or when they meet a non-Visual. FindVisualChild collects T
 * descendants depth-first. DoEvents runs a nested dispatcher frame until queued work above
 * Background priority is processed.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;

namespace MovieMaker.UICommon.Helper
{
    public class VisualHelper
    {
        public static T FindVisualParent<T>(DependencyObject obj) where T : DependencyObject
        {
            while (obj != null)
            {
                // The walk stops at a non-Visual node, such as a content element, and reports no
                // match.
                if (!(obj is Visual))
                    return default(T);

                // obj is tested before its parents, so a T passed in returns itself.
                if (obj is T)
                    return obj as T;

                obj = VisualTreeHelper.GetParent(obj);
            }
            return null;
        }
        /// <summary>
        /// 找obj中的所有T
        /// </summary>
        public static List<T> FindVisualChild<T>(DependencyObject obj) where T : UIElement
        {
            List<T> list = new List<T>();
            FindVisualChild(obj, list);
            return list;
        }

        private static void FindVisualChild<T>(DependencyObject obj, List<T> list) where T : UIElement
        {
            int count = VisualTreeHelper.GetChildrenCount(obj);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child == null)
                    continue;

                // Descent stops at a match, so a T nested inside another found T is not collected.
                T t = child as T;
                if (t == null)
                    FindVisualChild<T>(child, list);
                else
                    list.Add(t);
            }
        }

        public static T GetParent<T>(DependencyObject obj) where T : DependencyObject
        {
            while (obj != null)
            {
                if (!(obj is Visual))
                    return default(T);

                if (obj is T)
                    return obj as T;

                obj = LogicalTreeHelper.GetParent(obj);
            }
            return null;
        }

        public static void DoEvents()
        {
            DispatcherFrame frame = new DispatcherFrame();
            // The exit callback is queued at Background priority, so pending render and input work
            // runs inside the pushed frame before the frame is released.
            var exitOperation = Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, exitFrameCallback, frame);
            Dispatcher.PushFrame(frame);

            // If the frame ended without the callback having completed, the queued operation is
            // aborted so it cannot run later.
            if (exitOperation.Status != DispatcherOperationStatus.Completed)
            {
                exitOperation.Abort();
            }
        }

        /// <summary>
        /// A single static delegate is reused by every DoEvents call.
        /// </summary>
        static DispatcherOperationCallback exitFrameCallback = new DispatcherOperationCallback(ExitFrame);

        private static object ExitFrame(object state)
        {
            (state as DispatcherFrame).Continue = false;
            return null;
        }
    }
}
