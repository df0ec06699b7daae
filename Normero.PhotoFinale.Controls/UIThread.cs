/*
 * Static helpers that let code on any thread read or change WinForms controls by running each
 * operation on the thread that owns the control through Control.Invoke. Each public method checks
 * IsDisposed, packs the control and any value into an object array, and invokes a cached delegate
 * that points at a private Internal method, which unpacks the array and touches the control on its
 * own thread. Invoke is synchronous, so callers block until the UI thread has finished.
 * InvalidOperationException and InvalidAsynchronousStateException are ignored and other exceptions
 * are logged, after which getters return fallback values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Normero.PhotoFinale.Utility;

namespace Normero.PhotoFinale.Controls
{
    public class UIThread
    {
        /// <summary>
        /// Delegate shapes named by their arguments (In) and return value (Out), matching the
        /// Internal methods below.
        /// </summary>
        public delegate void Delegate();
        public delegate void DelegateIn(object arg);
        public delegate object DelegateOut();
        public delegate object DelegateInOut(object arg);
        public delegate object DelegateInInOut(object arg1, object arg2);

        /// <summary>
        /// Delegates are built once in static fields and reused by every call.
        /// </summary>
        private static DelegateInOut _mouseOverControlDelegate = new DelegateInOut(IsMouseOverControlInternal);
        private static DelegateInInOut _setControlVisibleDelegate = new DelegateInInOut(SetControlVisibleInternal);
        private static DelegateInInOut _setControlImageDelegate = new DelegateInInOut(SetControlImageInternal);
        private static DelegateInInOut _setControlAlphaDelegate = new DelegateInInOut(SetControlAlphaInternal);
        private static DelegateInInOut _setControlEnabledDelegate = new DelegateInInOut(SetControlEnabledInternal);
        private static DelegateInInOut _setControlTextDelegate = new DelegateInInOut(SetControlTextInternal);
        private static DelegateInOut _getControlTextDelegate = new DelegateInOut(GetControlTextInternal);
        private static DelegateInOut _isControlVisibleDelegate = new DelegateInOut(IsControlVisibleInternal);

        private static DelegateInOut _getMousePosition = new DelegateInOut(GetMousePositionInternal);
        private static DelegateInInOut _controlPointToScreen = new DelegateInInOut(ControlPointToScreenInternal);
        private static DelegateInInOut _controlPointToClient = new DelegateInInOut(ControlPointToClientInternal);
        private static DelegateIn _controlDisposeDelegate = new DelegateIn(ControlDisposeInternal);
        private static DelegateIn _closeFormDelegate = new DelegateIn(CloseFormInternal);

        public static bool IsMouseOverControl(Control control)
        {
            try
            {
                // A control can still be disposed between this check and Invoke. Invoke then
                // throws ObjectDisposedException, which derives from InvalidOperationException and
                // is caught silently below, as is the case of a control with no window handle.
                if (control.IsDisposed)
                    return false;

                object[] parameters = { control }; //note: In the event of a CheckBox.Invoke() (as example), the first argument is the CheckBox.
                // Invoke returns the Internal method's result boxed as object, so it is unboxed to
                // bool here.
                return (bool)control.Invoke(_mouseOverControlDelegate, parameters);
            }
            catch (InvalidOperationException ex)
            { }
            catch (InvalidAsynchronousStateException ex)
            { }
            catch (Exception ex2)
            {
                // A null control also ends up here, because the IsDisposed check is inside the
                // try. The method then returns false.
                Log.Exception(ex2);
            }
            return false;
        }

        public static void CloseForm(Form control)
        {
            try
            {
                if (control.IsDisposed) 
                    return;
                object[] parameters = { control }; //note: In the event of a CheckBox.Invoke() (as example), the first argument is the CheckBox.
                // Close runs on the form's thread and Invoke waits for it, so the form has handled
                // the close request before this call returns.
                control.Invoke(_closeFormDelegate, parameters);
            }
            catch (InvalidOperationException ex)
            { }
            catch (InvalidAsynchronousStateException ex)
            { }
            catch (Exception ex2)
            {
                Log.Exception(ex2);
            }
        }

        /// <summary>
        /// Runs on the form's own thread and logs any error from Close itself rather than passing
        /// it back through Invoke.
        /// </summary>
        static private void CloseFormInternal(object arg)
        {
            try
            {
                Form control = (Form)arg;
                control.Close();
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
        }

        static private object IsMouseOverControlInternal(object arg)
        {
            try
            {
                Control control = (Control)arg;
                // Bounds are relative to the parent, so a control with no parent is treated as not
                // under the mouse.
                if (control.Parent == null)
                    return false;
                Point ptMouse = Cursor.Position;
                // The screen cursor is moved into the parent's client coordinates so it can be
                // compared with Bounds. With Bounds at (10,10) sized 50×20, a cursor at
                // parent-client (30,15) is inside and (70,15) is not.
                ptMouse = control.Parent.PointToClient(ptMouse);
                return control.Bounds.Contains(ptMouse);
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
                return false;
            }
        }

        public static void ControlDispose(Control control)
        {
            try
            {
                if (control.IsDisposed) 
                    return;
                object[] parameters = { control }; //note: In the event of a CheckBox.Invoke() (as example), the first argument is the CheckBox.
                control.Invoke(_controlDisposeDelegate, parameters);
            }
            catch (InvalidOperationException ex)
            { }
            catch (InvalidAsynchronousStateException ex)
            { }
            catch (Exception ex2)
            {
                Log.Exception(ex2);
            }
        }

        static private void ControlDisposeInternal(object arg1)
        {
            Control control = (Control)arg1;
            // Disposing on the owning thread lets the window handle be destroyed on the thread
            // that created it.
            control.Dispose();
        }

        public static bool IsControlVisible(Control control)
        {
            try
            {
                if (control.IsDisposed)
                    return false;

                object[] parameters = { control }; //note: In the event of a CheckBox.Invoke() (as example), the first argument is the CheckBox.
                return (bool)control.Invoke(_isControlVisibleDelegate, parameters);
            }
            catch (InvalidOperationException ex)
            { }
            catch (InvalidAsynchronousStateException ex)
            { }
            catch (Exception ex2)
            {
                Log.Exception(ex2);
            }
            // A disposed control, a failed call or an ignored exception all report not visible.
            return false;
        }

        static private object IsControlVisibleInternal(object arg1)
        {
            Control control = (Control)arg1;
            return control.Visible;
        }

        public static void SetControlAlpha(TransparentImage control, int alpha)
        {
            try
            {
                if (control.IsDisposed) 
                    return;
                // The int is boxed in the array and unboxed again as int in
                // SetControlAlphaInternal, so the values must stay the same type on both sides.
                object[] parameters = { control, alpha };
                control.Invoke(_setControlAlphaDelegate, parameters);
            }
            catch (InvalidOperationException ex)
            { }
            catch (InvalidAsynchronousStateException ex)
            { }
            catch (Exception ex2)
            {
                Log.Exception(ex2);
            }
        }

        /// <summary>
        /// Returns null only because DelegateInInOut requires a return value. The Alpha setter
        /// repaints the control.
        /// </summary>
        static private object SetControlAlphaInternal(object arg1, object arg2)
        {
            TransparentImage control = (TransparentImage)arg1;
            int alpha = (int)arg2;
            control.Alpha = alpha;
            return null;
        }

        public static void SetControlImage(TransparentImage control, Image image)
        {
            try
            {
                if (control.IsDisposed) 
                    return;
                object[] parameters = { control, image }; //note: In the event of a CheckBox.Invoke() (as example), the first argument is the CheckBox.
                control.Invoke(_setControlImageDelegate, parameters);
            }
            catch (InvalidOperationException ex)
            { }
            catch (InvalidAsynchronousStateException ex)
            { }
            catch (Exception ex2)
            {
                Log.Exception(ex2);
            }
        }

        static private object SetControlImageInternal(object arg1, object arg2)
        {
            TransparentImage control = (TransparentImage)arg1;
            Image alpha = (Image)arg2;
            // The image reference itself is handed to the control, and its setter refreshes the
            // control.
            control.Image = alpha;
            return null;
        }

        public static void SetControlEnabled(Control control, bool enabled)
        {
            try
            {
                if (control.IsDisposed)
                    return;
                object[] parameters = { control, enabled }; //note: In the event of a CheckBox.Invoke() (as example), the first argument is the CheckBox.
                control.Invoke(_setControlEnabledDelegate, parameters);
            }
            catch (InvalidOperationException ex)
            { }
            catch (InvalidAsynchronousStateException ex)
            { }
            catch (Exception ex2)
            {
                Log.Exception(ex2);
            }
        }

        /// <summary>
        /// Setting a WinForms property also updates the control's window, which is why this runs on
        /// the owning thread.
        /// </summary>
        static private object SetControlEnabledInternal(object arg1, object arg2)
        {
            Control control = (Control)arg1;
            bool alpha = (bool)arg2;
            control.Enabled = alpha;
            return null;
        }

        public static void SetControlVisible(Control control, bool visible)
        {
            try
            {
                if (control.IsDisposed)
                    return;
                object[] parameters = { control, visible }; //note: In the event of a CheckBox.Invoke() (as example), the first argument is the CheckBox.
                control.Invoke(_setControlVisibleDelegate, parameters);
            }
            catch (InvalidOperationException ex)
            { }
            catch (InvalidAsynchronousStateException ex)
            { }
            catch (Exception ex2)
            {
                Log.Exception(ex2);
            }
        }

        static private object SetControlVisibleInternal(object arg1, object arg2)
        {
            Control control = (Control)arg1;
            bool alpha = (bool)arg2;
            control.Visible = alpha;
            return null;
        }

        public static void SetControlText(Control control, string text)
        {
            try
            {
                if (control.IsDisposed)
                    return;
                object[] parameters = { control, text }; //note: In the event of a CheckBox.Invoke() (as example), the first argument is the CheckBox.
                control.Invoke(_setControlTextDelegate, parameters);
            }
            catch (InvalidOperationException ex)
            { }
            catch (InvalidAsynchronousStateException ex)
            { }
            catch (Exception ex2)
            {
                Log.Exception(ex2);
            }
        }

        static private object SetControlTextInternal(object arg1, object arg2)
        {
            Control control = (Control)arg1;
            string text = (string)arg2;
            control.Text = text;
            return null;
        }

        public static Point ControlPointToScreen(Control control, Point position)
        {
            try
            {
                // A disposed control returns the point unchanged, while a failure below returns
                // (0,0), so callers cannot tell a failed conversion from a real origin.
                if (control.IsDisposed)
                    return position;
                object[] parameters = { control, position }; //note: In the event of a CheckBox.Invoke() (as example), the first argument is the CheckBox.
                return (Point)control.Invoke(_controlPointToScreen, parameters);
            }
            catch (InvalidOperationException ex)
            { }
            catch (InvalidAsynchronousStateException ex)
            { }
            catch (Exception ex2)
            {
                Log.Exception(ex2);
            }
            return new Point(0, 0);
        }

        static private object ControlPointToScreenInternal(object arg1, object arg2)
        {
            Control control = (Control)arg1;
            Point text = (Point)arg2;
            // PointToScreen adds the control's screen offset: client (5,5) on a control whose
            // client area starts at screen (100,200) gives (105,205).
            return control.PointToScreen(text);
        }

        public static Point ControlPointToClient(Control control, Point position)
        {
            try
            {
                // As with ControlPointToScreen, disposal passes the input through untouched, but
                // errors fall back to (0,0).
                if (control.IsDisposed)
                    return position;
                object[] parameters = { control, position }; //note: In the event of a CheckBox.Invoke() (as example), the first argument is the CheckBox.
                return (Point)control.Invoke(_controlPointToClient, parameters);
            }
            catch (InvalidOperationException ex)
            { }
            catch (InvalidAsynchronousStateException ex)
            { }
            catch (Exception ex2)
            {
                Log.Exception(ex2);
            }
            return new Point(0,0);
        }

        static private object ControlPointToClientInternal(object arg1, object arg2)
        {
            Control control = (Control)arg1;
            Point position = (Point)arg2;
            return control.PointToClient(position);
        }

        /// <summary>
        /// Returns the cursor in this control's client coordinates, or (0,0) when the control is
        /// disposed or the call fails.
        /// </summary>
        public static Point GetMousePosition(Control control)
        {
            Point position = new Point(0, 0);
            // This check is outside the try, so a null control throws NullReferenceException to
            // the caller instead of being logged.
            if (control.IsDisposed)
                return position;

            try
            {
                object[] parameters = { control };
                position = (Point)control.Invoke(_getMousePosition, parameters);
            }
            catch (InvalidOperationException ex)
            { }
            catch (InvalidAsynchronousStateException ex)
            { }
            catch (Exception ex2)
            {
                Log.Exception(ex2);
            }
            return position;
        }

        static private object GetMousePositionInternal(object arg)
        {
            Point position = new Point(0, 0);
            try
            {
                Control control = (Control)arg;
                // Cursor.Position is in screen coordinates, and PointToClient makes it relative to
                // the control. It can be negative or exceed the size when the cursor is outside.
                position = Cursor.Position;
                position = control.PointToClient(position);
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
            return position;
        }

        public static string GetControlText(Control control)
        {
            // The empty string is the fallback for a disposed control or a failed call. As in
            // GetMousePosition, a null control throws to the caller.
            string txt = "";
            if (control.IsDisposed)
                return txt;

            try
            {
                object[] parameters = { control }; 
                txt = (string)control.Invoke(_getControlTextDelegate, parameters);
            }
            catch (InvalidOperationException ex)
            { }
            catch (InvalidAsynchronousStateException ex)
            { }
            catch (Exception ex2)
            {
                Log.Exception(ex2);
            }
            return txt;
        }

        static private object GetControlTextInternal(object arg)
        {
            string txt = "";
            try
            {
                Control control = (Control)arg;
                // An exception while reading Text is logged here on the UI thread, and the empty
                // string is returned instead.
                txt = control.Text;
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
            return txt;
        }

    }
}
