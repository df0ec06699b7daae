/*
 * Bridges the image box's COM events to .NET delegates: ComEventInterface names _IImageBox2Events
 * as the source interface and _IImageBox2Events_EventProvider as the class that implements these
 * methods. The add_ and remove_ names follow the accessor names C# gives an event, so each pair
 * stands for one event. ComVisible(false) keeps the interface out of COM, and FHidden hides it in
 * type library browsers. There are seventeen pairs, each bound to its own delegate type.
 */
namespace PolyImageProLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The image box's events as the event provider serves them: one add_ and one remove_ for
    /// each method of _IImageBox2Events, taking that event's delegate.
    /// </summary>
    [ComEventInterface(typeof(_IImageBox2Events), typeof(_IImageBox2Events_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IImageBox2Events_Event
    {
        /// <summary>
        /// Each event comes as an add_ and remove_ pair that take the same delegate type. A handler
        /// is detached by passing that handler to remove_.
        /// </summary>
        void add_Click(_IImageBox2Events_ClickEventHandler eh);
        void remove_Click(_IImageBox2Events_ClickEventHandler eh);
        void add_MouseDown(_IImageBox2Events_MouseDownEventHandler eh);
        void remove_MouseDown(_IImageBox2Events_MouseDownEventHandler eh);
        void add_MouseUp(_IImageBox2Events_MouseUpEventHandler eh);
        void remove_MouseUp(_IImageBox2Events_MouseUpEventHandler eh);
        void add_MouseMove(_IImageBox2Events_MouseMoveEventHandler eh);
        void remove_MouseMove(_IImageBox2Events_MouseMoveEventHandler eh);
        void add_DblClick(_IImageBox2Events_DblClickEventHandler eh);
        void remove_DblClick(_IImageBox2Events_DblClickEventHandler eh);
        /// <summary>
        /// KeyDown, KeyUp and KeyPress are three separate subscriptions, so a handler attached to
        /// one sees none of the others.
        /// </summary>
        void add_KeyDown(_IImageBox2Events_KeyDownEventHandler eh);
        void remove_KeyDown(_IImageBox2Events_KeyDownEventHandler eh);
        void add_KeyUp(_IImageBox2Events_KeyUpEventHandler eh);
        void remove_KeyUp(_IImageBox2Events_KeyUpEventHandler eh);
        void add_KeyPress(_IImageBox2Events_KeyPressEventHandler eh);
        void remove_KeyPress(_IImageBox2Events_KeyPressEventHandler eh);
        /// <summary>
        /// Each load has three events: progress, complete and failed. A caller waiting for a load
        /// to end needs handlers on both LoadComplete and LoadFailed.
        /// </summary>
        void add_LoadProgress(_IImageBox2Events_LoadProgressEventHandler eh);
        void remove_LoadProgress(_IImageBox2Events_LoadProgressEventHandler eh);
        void add_LoadComplete(_IImageBox2Events_LoadCompleteEventHandler eh);
        void remove_LoadComplete(_IImageBox2Events_LoadCompleteEventHandler eh);
        void add_LoadFailed(_IImageBox2Events_LoadFailedEventHandler eh);
        void remove_LoadFailed(_IImageBox2Events_LoadFailedEventHandler eh);
        /// <summary>
        /// Saving follows the same progress, complete and failed pattern as loading, each with its
        /// own delegate type.
        /// </summary>
        void add_SaveProgress(_IImageBox2Events_SaveProgressEventHandler eh);
        void remove_SaveProgress(_IImageBox2Events_SaveProgressEventHandler eh);
        void add_SaveComplete(_IImageBox2Events_SaveCompleteEventHandler eh);
        void remove_SaveComplete(_IImageBox2Events_SaveCompleteEventHandler eh);
        void add_SaveFailed(_IImageBox2Events_SaveFailedEventHandler eh);
        void remove_SaveFailed(_IImageBox2Events_SaveFailedEventHandler eh);
        /// <summary>
        /// Operations have only progress and complete events, with no failed event as loads and
        /// saves have.
        /// </summary>
        void add_OperationProgress(_IImageBox2Events_OperationProgressEventHandler eh);
        void remove_OperationProgress(_IImageBox2Events_OperationProgressEventHandler eh);
        void add_OperationComplete(_IImageBox2Events_OperationCompleteEventHandler eh);
        void remove_OperationComplete(_IImageBox2Events_OperationCompleteEventHandler eh);
        /// <summary>
        /// UndoRedoPush is the last pair and has its own delegate type, like every other event.
        /// </summary>
        void add_UndoRedoPush(_IImageBox2Events_UndoRedoPushEventHandler eh);
        void remove_UndoRedoPush(_IImageBox2Events_UndoRedoPushEventHandler eh);
    }
}
