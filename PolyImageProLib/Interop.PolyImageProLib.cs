/*
 * Relays event callbacks from the _IImageBox2Events interface to managed delegates. Each interface
 * method checks its matching public delegate field and, if one is set, calls it with the same
 * arguments. Outside code must assign those fields for events to reach it. The class keeps no
 * state besides the delegates and the integer m_dwCookie field.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace PolyImageProLib
{
    /// <summary>
    /// ClassInterfaceType.None makes COM see only the implemented interface, with no generated
    /// class interface. FHidden marks the type as hidden in the type library.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    public sealed class _IImageBox2Events_SinkHelper : _IImageBox2Events
    {
        /// <summary>
        /// Being internal, only code in this assembly can create the helper. The cookie starts at
        /// zero until a caller stores a value in it.
        /// </summary>
        internal _IImageBox2Events_SinkHelper()
        {
            m_dwCookie = 0;
        }

        #region _IImageBox2Events Members

        /// <summary>
        /// The delegate fields are public, so the owner wires handlers by assigning them directly.
        /// A field left null means that event is dropped.
        /// </summary>
        public _IImageBox2Events_ClickEventHandler m_ClickDelegate;
        public void Click(int a, int b)
        {
            // The null check ignores an event that has no handler instead of throwing a
            // NullReferenceException.
            if (null != m_ClickDelegate) m_ClickDelegate(a, b);
        }

        public _IImageBox2Events_MouseDownEventHandler m_MouseDownDelegate;
        /// <summary>
        /// All four values are passed through unchanged and in the same order. No conversion or
        /// validation happens here.
        /// </summary>
        public void MouseDown(short a, short b, int c, int d)
        {
            if (null != m_MouseDownDelegate) m_MouseDownDelegate(a, b, c, d);
        }

        public _IImageBox2Events_MouseUpEventHandler m_MouseUpDelegate;
        public void MouseUp(short a, short b, int c, int d)
        {
            if (null != m_MouseUpDelegate) m_MouseUpDelegate(a, b, c, d);
        }

        public _IImageBox2Events_MouseMoveEventHandler m_MouseMoveDelegate;
        public void MouseMove(short a, short b, int c, int d)
        {
            if (null != m_MouseMoveDelegate) m_MouseMoveDelegate(a, b, c, d);
        }

        public _IImageBox2Events_DblClickEventHandler m_DblClickDelegate;
        public void DblClick(short a, short b, int c, int d)
        {
            if (null != m_DblClickDelegate) m_DblClickDelegate(a, b, c, d);
        }

        public _IImageBox2Events_KeyDownEventHandler m_KeyDownDelegate;
        public void KeyDown(short a, short b)
        {
            if (null != m_KeyDownDelegate) m_KeyDownDelegate(a, b);
        }

        public _IImageBox2Events_KeyUpEventHandler m_KeyUpDelegate;
        public void KeyUp(short a, short b)
        {
            if (null != m_KeyUpDelegate) m_KeyUpDelegate(a, b);
        }

        public _IImageBox2Events_KeyPressEventHandler m_KeyPressDelegate;
        public void KeyPress(short a, short b)
        {
            if (null != m_KeyPressDelegate) m_KeyPressDelegate(a, b);
        }

        public _IImageBox2Events_LoadProgressEventHandler m_LoadProgressDelegate;
        /// <summary>
        /// The three short values reach the handler as received, with no range checks.
        /// </summary>
        public void LoadProgress(short a, short b, short c)
        {
            if (null != m_LoadProgressDelegate) m_LoadProgressDelegate(a, b, c);
        }

        public _IImageBox2Events_LoadCompleteEventHandler m_LoadCompleteDelegate;
        /// <summary>
        /// Completion and failure notifications carry no data, so handlers only learn that the
        /// event happened.
        /// </summary>
        public void LoadComplete()
        {
            if (null != m_LoadCompleteDelegate) m_LoadCompleteDelegate();
        }

        public _IImageBox2Events_LoadFailedEventHandler m_LoadFailedDelegate;
        public void LoadFailed()
        {
            if (null != m_LoadFailedDelegate) m_LoadFailedDelegate();
        }

        public _IImageBox2Events_SaveProgressEventHandler m_SaveProgressDelegate;
        public void SaveProgress(short a)
        {
            if (null != m_SaveProgressDelegate) m_SaveProgressDelegate(a);
        }

        public _IImageBox2Events_SaveCompleteEventHandler m_SaveCompleteDelegate;
        public void SaveComplete()
        {
            if (null != m_SaveCompleteDelegate) m_SaveCompleteDelegate();
        }

        public _IImageBox2Events_SaveFailedEventHandler m_SaveFailedDelegate;
        public void SaveFailed()
        {
            if (null != m_SaveFailedDelegate) m_SaveFailedDelegate();
        }

        public _IImageBox2Events_OperationProgressEventHandler m_OperationProgressDelegate;
        public void OperationProgress(short a)
        {
            if (null != m_OperationProgressDelegate) m_OperationProgressDelegate(a);
        }

        public _IImageBox2Events_OperationCompleteEventHandler m_OperationCompleteDelegate;
        public void OperationComplete()
        {
            if (null != m_OperationCompleteDelegate) m_OperationCompleteDelegate();
        }

        public _IImageBox2Events_UndoRedoPushEventHandler m_UndoRedoPushDelegate;
        /// <summary>
        /// The boolean argument is forwarded unchanged to the handler.
        /// </summary>
        public void UndoRedoPush(bool a)
        {
            if (null != m_UndoRedoPushDelegate) m_UndoRedoPushDelegate(a);
        }
        #endregion

        /// <summary>
        /// Nothing in this class reads the cookie. It holds whatever value outside code stores, and
        /// is zero otherwise.
        /// </summary>
        public int m_dwCookie;
    };
}
