/*
 * Adapts a COM connection-point event source to per-event add and remove methods. The constructor
 * stores the container. The first add runs Init, which finds the connection point for a fixed
 * interface identifier and creates the sink-helper list. Each add advises the point with a new
 * sink helper that holds the handler and the returned cookie, then lists it. Each remove unadvises
 * the first helper that holds an equal handler. Removing the last helper releases the point and
 * nulls both it and the list, so the next add runs Init again. Every add and remove holds the lock
 * on this instance for its whole body.
 */
namespace PolyImageProLib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    [ComVisible(false)]
    internal sealed partial class _IImageBox2Events_EventProvider: _IImageBox2Events_Event, IDisposable
    {	
	    /// <summary>
	    /// Called only from the add methods, under the lock, and only while m_ConnectionPoint is
	    /// null. FindConnectionPoint asks the container saved by the constructor for the matching
	    /// point. If that call throws, the exception reaches the add caller, m_ConnectionPoint
	    /// stays null and no list is created, so the next add tries Init again.
	    /// </summary>
	    private void Init()
	    {
		    IConnectionPoint pCP = null;
		    // FindConnectionPoint takes the interface identifier by ref, so it is held in a local
		    // instead of being passed inline.
		    Guid TmpGuid = new Guid(0x758c6ac0, 0x4101, 0x4ac5, 0x81,0xe2, 0x1b, 0x38, 0x22, 0x33, 0x19, 0x3d);
		    m_ConnectionPointContainer.FindConnectionPoint(ref TmpGuid, out 	pCP);
		    // Once the point is stored, later add calls skip Init until a final remove nulls it
		    // again.
		    m_ConnectionPoint = (IConnectionPoint) pCP;
            // A new list is created on each Init. This only happens when no list existed yet or
            // the previous one was nulled by the remove that emptied it.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
	    }
	    
	    /// <summary>
	    /// Registers one Click handler through its own sink helper and its own connection-point
	    /// subscription. Adding the same handler twice creates two helpers and two cookies, and
	    /// each one needs a separate remove_Click call.
	    /// </summary>
	    public void add_Click( _IImageBox2Events_ClickEventHandler eh )
	    {
		    // Every add and remove locks this same instance, so Init cannot run twice concurrently
		    // and the list and point are changed by one of these methods at a time.
		    Monitor.Enter(this);
		    try
		    {
			    // The point is null before the first add and again after the last remove, so this
			    // check connects lazily and reconnects after a full teardown.
			    if( null == m_ConnectionPoint )
			    {
				    Init();
			    }
			    _IImageBox2Events_SinkHelper EvSink = new _IImageBox2Events_SinkHelper();
			    int dwCookie = 0;
			    // Advise runs before the helper is listed. If it throws, nothing is added to the
			    // list, and finally still releases the lock.
			    m_ConnectionPoint.Advise(EvSink, out dwCookie);
			    // The cookie is kept on the helper because Unadvise needs it to end exactly this
			    // subscription and no other.
			    EvSink.m_dwCookie = dwCookie;
			    // Only the Click field is set on this helper. The remove methods test their own
			    // field for null, so this helper is matched only by remove_Click.
			    EvSink.m_ClickDelegate = eh;
			    m_aEventSinkHelpers.Add( EvSink );
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// Undoes one earlier add_Click for an equal handler. A handler that was never added, or a
	    /// call made while no list exists, changes nothing.
	    /// </summary>
	    public void remove_Click( _IImageBox2Events_ClickEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    // The list is null before any add and after the last remove; in that state there
			    // is nothing to unsubscribe.
			    if( null != m_aEventSinkHelpers )
			    {
				    // Count is read once before the loop, so it is the size before the removal.
				    // Count == 1 below therefore means this removal empties the list.
				    int Count = m_aEventSinkHelpers.Count;
				    for( int i = 0; i < Count; ++i )
				    {
					    _IImageBox2Events_SinkHelper EvSink = (_IImageBox2Events_SinkHelper) m_aEventSinkHelpers[i];
					    // Delegate Equals compares target and method, so a newly created delegate
					    // for the same method and object still finds the helper. The null test
					    // skips helpers that were registered for other events.
					    if( EvSink.m_ClickDelegate != null && EvSink.m_ClickDelegate.Equals(eh) ) 
					    {
						    // The helper leaves the list before Unadvise is called. If Unadvise
						    // throws, the helper is already gone from the list and the exception
						    // propagates after the lock is released.
						    m_aEventSinkHelpers.RemoveAt( i );
						    m_ConnectionPoint.Unadvise( EvSink.m_dwCookie );
						    // Example: with helpers [Click, MouseDown], removing Click sees Count
						    // 2 and keeps the point. Removing MouseDown afterwards sees Count 1
						    // and tears everything down.
						    if( Count == 1 )
						    {
							    // Releasing the wrapper drops this object's hold on the point.
							    // Nulling both fields makes the next add call Init to get a fresh
							    // point and list.
							    Marshal.ReleaseComObject( m_ConnectionPoint );
							    m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
						    }
						    // Only the first match is removed. Stopping here also keeps the loop
						    // from indexing with the stale Count after the list has shrunk.
						    break;
					    }
				    }
			    }
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// Same subscribe sequence as add_Click, but the handler goes into m_MouseDownDelegate, so
	    /// only remove_MouseDown can find this helper later.
	    /// </summary>
	    public void add_MouseDown( _IImageBox2Events_MouseDownEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null == m_ConnectionPoint )
			    {
				    Init();
			    }
			    _IImageBox2Events_SinkHelper EvSink = new _IImageBox2Events_SinkHelper();
			    int dwCookie = 0;
			    m_ConnectionPoint.Advise(EvSink, out dwCookie);
			    EvSink.m_dwCookie = dwCookie;
			    EvSink.m_MouseDownDelegate = eh;
			    m_aEventSinkHelpers.Add( EvSink );
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// Scans helpers in insertion order and removes the earliest one whose MouseDown handler
	    /// equals eh.
	    /// </summary>
	    public void remove_MouseDown( _IImageBox2Events_MouseDownEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null != m_aEventSinkHelpers )
			    {
				    int Count = m_aEventSinkHelpers.Count;
				    for( int i = 0; i < Count; ++i )
				    {
					    _IImageBox2Events_SinkHelper EvSink = (_IImageBox2Events_SinkHelper) m_aEventSinkHelpers[i];
					    if( EvSink.m_MouseDownDelegate != null && EvSink.m_MouseDownDelegate.Equals(eh) ) 
					    {
						    m_aEventSinkHelpers.RemoveAt( i );
						    m_ConnectionPoint.Unadvise( EvSink.m_dwCookie );
						    // Count includes helpers for every event type, so the point stays
						    // connected while a handler for any other event remains.
						    if( Count == 1 )
						    {
							    Marshal.ReleaseComObject( m_ConnectionPoint );
							    m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
						    }
						    break;
					    }
				    }
			    }
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// Each handler costs one Advise call on the shared point. For example, three MouseUp
	    /// handlers give three cookies and three helpers in the list.
	    /// </summary>
	    public void add_MouseUp( _IImageBox2Events_MouseUpEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null == m_ConnectionPoint )
			    {
				    Init();
			    }
			    _IImageBox2Events_SinkHelper EvSink = new _IImageBox2Events_SinkHelper();
			    int dwCookie = 0;
			    m_ConnectionPoint.Advise(EvSink, out dwCookie);
			    EvSink.m_dwCookie = dwCookie;
			    EvSink.m_MouseUpDelegate = eh;
			    m_aEventSinkHelpers.Add( EvSink );
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// Does nothing when eh is null, because fields that are null are skipped and Equals(null)
	    /// on a delegate returns false.
	    /// </summary>
	    public void remove_MouseUp( _IImageBox2Events_MouseUpEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null != m_aEventSinkHelpers )
			    {
				    int Count = m_aEventSinkHelpers.Count;
				    for( int i = 0; i < Count; ++i )
				    {
					    _IImageBox2Events_SinkHelper EvSink = (_IImageBox2Events_SinkHelper) m_aEventSinkHelpers[i];
					    if( EvSink.m_MouseUpDelegate != null && EvSink.m_MouseUpDelegate.Equals(eh) ) 
					    {
						    m_aEventSinkHelpers.RemoveAt( i );
						    m_ConnectionPoint.Unadvise( EvSink.m_dwCookie );
						    if( Count == 1 )
						    {
							    Marshal.ReleaseComObject( m_ConnectionPoint );
							    m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
						    }
						    break;
					    }
				    }
			    }
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// Adding a MouseMove handler while other handlers exist reuses the stored point; Init runs
	    /// only if every earlier helper has been removed.
	    /// </summary>
	    public void add_MouseMove( _IImageBox2Events_MouseMoveEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null == m_ConnectionPoint )
			    {
				    Init();
			    }
			    _IImageBox2Events_SinkHelper EvSink = new _IImageBox2Events_SinkHelper();
			    int dwCookie = 0;
			    m_ConnectionPoint.Advise(EvSink, out dwCookie);
			    EvSink.m_dwCookie = dwCookie;
			    EvSink.m_MouseMoveDelegate = eh;
			    m_aEventSinkHelpers.Add( EvSink );
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// Only one equal handler is removed per call, so two identical MouseMove subscriptions
	    /// need two calls.
	    /// </summary>
	    public void remove_MouseMove( _IImageBox2Events_MouseMoveEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null != m_aEventSinkHelpers )
			    {
				    int Count = m_aEventSinkHelpers.Count;
				    for( int i = 0; i < Count; ++i )
				    {
					    _IImageBox2Events_SinkHelper EvSink = (_IImageBox2Events_SinkHelper) m_aEventSinkHelpers[i];
					    if( EvSink.m_MouseMoveDelegate != null && EvSink.m_MouseMoveDelegate.Equals(eh) ) 
					    {
						    m_aEventSinkHelpers.RemoveAt( i );
						    m_ConnectionPoint.Unadvise( EvSink.m_dwCookie );
						    if( Count == 1 )
						    {
							    Marshal.ReleaseComObject( m_ConnectionPoint );
							    m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
						    }
						    break;
					    }
				    }
			    }
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// The helper is created, advised and listed inside the lock, so a concurrent remove either
	    /// sees it fully listed or not at all.
	    /// </summary>
	    public void add_DblClick( _IImageBox2Events_DblClickEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null == m_ConnectionPoint )
			    {
				    Init();
			    }
			    _IImageBox2Events_SinkHelper EvSink = new _IImageBox2Events_SinkHelper();
			    int dwCookie = 0;
			    m_ConnectionPoint.Advise(EvSink, out dwCookie);
			    EvSink.m_dwCookie = dwCookie;
			    EvSink.m_DblClickDelegate = eh;
			    m_aEventSinkHelpers.Add( EvSink );
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// If eh matches no helper, the loop ends without calling Unadvise and the point stays
	    /// connected.
	    /// </summary>
	    public void remove_DblClick( _IImageBox2Events_DblClickEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null != m_aEventSinkHelpers )
			    {
				    int Count = m_aEventSinkHelpers.Count;
				    for( int i = 0; i < Count; ++i )
				    {
					    _IImageBox2Events_SinkHelper EvSink = (_IImageBox2Events_SinkHelper) m_aEventSinkHelpers[i];
					    if( EvSink.m_DblClickDelegate != null && EvSink.m_DblClickDelegate.Equals(eh) ) 
					    {
						    m_aEventSinkHelpers.RemoveAt( i );
						    m_ConnectionPoint.Unadvise( EvSink.m_dwCookie );
						    if( Count == 1 )
						    {
							    Marshal.ReleaseComObject( m_ConnectionPoint );
							    m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
						    }
						    break;
					    }
				    }
			    }
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// Same pattern for KeyDown. The new helper is appended at the end of the list, so older
	    /// equal handlers are found and removed first.
	    /// </summary>
	    public void add_KeyDown( _IImageBox2Events_KeyDownEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null == m_ConnectionPoint )
			    {
				    Init();
			    }
			    _IImageBox2Events_SinkHelper EvSink = new _IImageBox2Events_SinkHelper();
			    int dwCookie = 0;
			    m_ConnectionPoint.Advise(EvSink, out dwCookie);
			    EvSink.m_dwCookie = dwCookie;
			    EvSink.m_KeyDownDelegate = eh;
			    m_aEventSinkHelpers.Add( EvSink );
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// Removing a KeyDown handler that is the only helper left releases the point, even if
	    /// handlers for other events were added and removed earlier.
	    /// </summary>
	    public void remove_KeyDown( _IImageBox2Events_KeyDownEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null != m_aEventSinkHelpers )
			    {
				    int Count = m_aEventSinkHelpers.Count;
				    for( int i = 0; i < Count; ++i )
				    {
					    _IImageBox2Events_SinkHelper EvSink = (_IImageBox2Events_SinkHelper) m_aEventSinkHelpers[i];
					    if( EvSink.m_KeyDownDelegate != null && EvSink.m_KeyDownDelegate.Equals(eh) ) 
					    {
						    m_aEventSinkHelpers.RemoveAt( i );
						    m_ConnectionPoint.Unadvise( EvSink.m_dwCookie );
						    if( Count == 1 )
						    {
							    Marshal.ReleaseComObject( m_ConnectionPoint );
							    m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
						    }
						    break;
					    }
				    }
			    }
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// Like the other adds, this does not check for an existing equal handler, so duplicates
	    /// are allowed and counted separately.
	    /// </summary>
	    public void add_KeyUp( _IImageBox2Events_KeyUpEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null == m_ConnectionPoint )
			    {
				    Init();
			    }
			    _IImageBox2Events_SinkHelper EvSink = new _IImageBox2Events_SinkHelper();
			    int dwCookie = 0;
			    m_ConnectionPoint.Advise(EvSink, out dwCookie);
			    EvSink.m_dwCookie = dwCookie;
			    EvSink.m_KeyUpDelegate = eh;
			    m_aEventSinkHelpers.Add( EvSink );
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// The helper's cookie is the one returned by its own Advise call, so Unadvise here affects
	    /// only that subscription.
	    /// </summary>
	    public void remove_KeyUp( _IImageBox2Events_KeyUpEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null != m_aEventSinkHelpers )
			    {
				    int Count = m_aEventSinkHelpers.Count;
				    for( int i = 0; i < Count; ++i )
				    {
					    _IImageBox2Events_SinkHelper EvSink = (_IImageBox2Events_SinkHelper) m_aEventSinkHelpers[i];
					    if( EvSink.m_KeyUpDelegate != null && EvSink.m_KeyUpDelegate.Equals(eh) ) 
					    {
						    m_aEventSinkHelpers.RemoveAt( i );
						    m_ConnectionPoint.Unadvise( EvSink.m_dwCookie );
						    if( Count == 1 )
						    {
							    Marshal.ReleaseComObject( m_ConnectionPoint );
							    m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
						    }
						    break;
					    }
				    }
			    }
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// If Init or Advise throws, the lock is still released and the list keeps its earlier
	    /// contents.
	    /// </summary>
	    public void add_KeyPress( _IImageBox2Events_KeyPressEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null == m_ConnectionPoint )
			    {
				    Init();
			    }
			    _IImageBox2Events_SinkHelper EvSink = new _IImageBox2Events_SinkHelper();
			    int dwCookie = 0;
			    m_ConnectionPoint.Advise(EvSink, out dwCookie);
			    EvSink.m_dwCookie = dwCookie;
			    EvSink.m_KeyPressDelegate = eh;
			    m_aEventSinkHelpers.Add( EvSink );
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// Matching uses the KeyPress field only; a helper added through another add method is
	    /// never removed here.
	    /// </summary>
	    public void remove_KeyPress( _IImageBox2Events_KeyPressEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null != m_aEventSinkHelpers )
			    {
				    int Count = m_aEventSinkHelpers.Count;
				    for( int i = 0; i < Count; ++i )
				    {
					    _IImageBox2Events_SinkHelper EvSink = (_IImageBox2Events_SinkHelper) m_aEventSinkHelpers[i];
					    if( EvSink.m_KeyPressDelegate != null && EvSink.m_KeyPressDelegate.Equals(eh) ) 
					    {
						    m_aEventSinkHelpers.RemoveAt( i );
						    m_ConnectionPoint.Unadvise( EvSink.m_dwCookie );
						    if( Count == 1 )
						    {
							    Marshal.ReleaseComObject( m_ConnectionPoint );
							    m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
						    }
						    break;
					    }
				    }
			    }
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// LoadProgress handlers share the same point and list as the input events; the list is not
	    /// split by event.
	    /// </summary>
	    public void add_LoadProgress( _IImageBox2Events_LoadProgressEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null == m_ConnectionPoint )
			    {
				    Init();
			    }
			    _IImageBox2Events_SinkHelper EvSink = new _IImageBox2Events_SinkHelper();
			    int dwCookie = 0;
			    m_ConnectionPoint.Advise(EvSink, out dwCookie);
			    EvSink.m_dwCookie = dwCookie;
			    EvSink.m_LoadProgressDelegate = eh;
			    m_aEventSinkHelpers.Add( EvSink );
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// Example: with [LoadProgress A, LoadProgress B], removing B finds it at i = 1, sees Count
	    /// 2, and leaves A and the point in place.
	    /// </summary>
	    public void remove_LoadProgress( _IImageBox2Events_LoadProgressEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null != m_aEventSinkHelpers )
			    {
				    int Count = m_aEventSinkHelpers.Count;
				    for( int i = 0; i < Count; ++i )
				    {
					    _IImageBox2Events_SinkHelper EvSink = (_IImageBox2Events_SinkHelper) m_aEventSinkHelpers[i];
					    if( EvSink.m_LoadProgressDelegate != null && EvSink.m_LoadProgressDelegate.Equals(eh) ) 
					    {
						    m_aEventSinkHelpers.RemoveAt( i );
						    m_ConnectionPoint.Unadvise( EvSink.m_dwCookie );
						    if( Count == 1 )
						    {
							    Marshal.ReleaseComObject( m_ConnectionPoint );
							    m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
						    }
						    break;
					    }
				    }
			    }
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// The handler is stored on the helper after Advise has returned the cookie.
	    /// </summary>
	    public void add_LoadComplete( _IImageBox2Events_LoadCompleteEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null == m_ConnectionPoint )
			    {
				    Init();
			    }
			    _IImageBox2Events_SinkHelper EvSink = new _IImageBox2Events_SinkHelper();
			    int dwCookie = 0;
			    m_ConnectionPoint.Advise(EvSink, out dwCookie);
			    EvSink.m_dwCookie = dwCookie;
			    EvSink.m_LoadCompleteDelegate = eh;
			    m_aEventSinkHelpers.Add( EvSink );
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// Once this removal empties the list, the point is released, and a later add of any event
	    /// type will look it up again.
	    /// </summary>
	    public void remove_LoadComplete( _IImageBox2Events_LoadCompleteEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null != m_aEventSinkHelpers )
			    {
				    int Count = m_aEventSinkHelpers.Count;
				    for( int i = 0; i < Count; ++i )
				    {
					    _IImageBox2Events_SinkHelper EvSink = (_IImageBox2Events_SinkHelper) m_aEventSinkHelpers[i];
					    if( EvSink.m_LoadCompleteDelegate != null && EvSink.m_LoadCompleteDelegate.Equals(eh) ) 
					    {
						    m_aEventSinkHelpers.RemoveAt( i );
						    m_ConnectionPoint.Unadvise( EvSink.m_dwCookie );
						    if( Count == 1 )
						    {
							    Marshal.ReleaseComObject( m_ConnectionPoint );
							    m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
						    }
						    break;
					    }
				    }
			    }
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// Same subscribe sequence; the handler goes into m_LoadFailedDelegate on a new helper.
	    /// </summary>
	    public void add_LoadFailed( _IImageBox2Events_LoadFailedEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null == m_ConnectionPoint )
			    {
				    Init();
			    }
			    _IImageBox2Events_SinkHelper EvSink = new _IImageBox2Events_SinkHelper();
			    int dwCookie = 0;
			    m_ConnectionPoint.Advise(EvSink, out dwCookie);
			    EvSink.m_dwCookie = dwCookie;
			    EvSink.m_LoadFailedDelegate = eh;
			    m_aEventSinkHelpers.Add( EvSink );
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// When the list is null, the method returns without touching m_ConnectionPoint, which is
	    /// null as well in that state.
	    /// </summary>
	    public void remove_LoadFailed( _IImageBox2Events_LoadFailedEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null != m_aEventSinkHelpers )
			    {
				    int Count = m_aEventSinkHelpers.Count;
				    for( int i = 0; i < Count; ++i )
				    {
					    _IImageBox2Events_SinkHelper EvSink = (_IImageBox2Events_SinkHelper) m_aEventSinkHelpers[i];
					    if( EvSink.m_LoadFailedDelegate != null && EvSink.m_LoadFailedDelegate.Equals(eh) ) 
					    {
						    m_aEventSinkHelpers.RemoveAt( i );
						    m_ConnectionPoint.Unadvise( EvSink.m_dwCookie );
						    if( Count == 1 )
						    {
							    Marshal.ReleaseComObject( m_ConnectionPoint );
							    m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
						    }
						    break;
					    }
				    }
			    }
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// Each SaveProgress subscription is independent; removing one leaves the others advised.
	    /// </summary>
	    public void add_SaveProgress( _IImageBox2Events_SaveProgressEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null == m_ConnectionPoint )
			    {
				    Init();
			    }
			    _IImageBox2Events_SinkHelper EvSink = new _IImageBox2Events_SinkHelper();
			    int dwCookie = 0;
			    m_ConnectionPoint.Advise(EvSink, out dwCookie);
			    EvSink.m_dwCookie = dwCookie;
			    EvSink.m_SaveProgressDelegate = eh;
			    m_aEventSinkHelpers.Add( EvSink );
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// The loop can hit at most one match because of the break, so the Count captured before it
	    /// stays valid for the checks it makes.
	    /// </summary>
	    public void remove_SaveProgress( _IImageBox2Events_SaveProgressEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null != m_aEventSinkHelpers )
			    {
				    int Count = m_aEventSinkHelpers.Count;
				    for( int i = 0; i < Count; ++i )
				    {
					    _IImageBox2Events_SinkHelper EvSink = (_IImageBox2Events_SinkHelper) m_aEventSinkHelpers[i];
					    if( EvSink.m_SaveProgressDelegate != null && EvSink.m_SaveProgressDelegate.Equals(eh) ) 
					    {
						    m_aEventSinkHelpers.RemoveAt( i );
						    m_ConnectionPoint.Unadvise( EvSink.m_dwCookie );
						    if( Count == 1 )
						    {
							    Marshal.ReleaseComObject( m_ConnectionPoint );
							    m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
						    }
						    break;
					    }
				    }
			    }
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// Same pattern for SaveComplete; Init runs only when no point is held.
	    /// </summary>
	    public void add_SaveComplete( _IImageBox2Events_SaveCompleteEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null == m_ConnectionPoint )
			    {
				    Init();
			    }
			    _IImageBox2Events_SinkHelper EvSink = new _IImageBox2Events_SinkHelper();
			    int dwCookie = 0;
			    m_ConnectionPoint.Advise(EvSink, out dwCookie);
			    EvSink.m_dwCookie = dwCookie;
			    EvSink.m_SaveCompleteDelegate = eh;
			    m_aEventSinkHelpers.Add( EvSink );
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// Removes the earliest helper whose SaveComplete handler equals eh; later equal handlers
	    /// stay subscribed.
	    /// </summary>
	    public void remove_SaveComplete( _IImageBox2Events_SaveCompleteEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null != m_aEventSinkHelpers )
			    {
				    int Count = m_aEventSinkHelpers.Count;
				    for( int i = 0; i < Count; ++i )
				    {
					    _IImageBox2Events_SinkHelper EvSink = (_IImageBox2Events_SinkHelper) m_aEventSinkHelpers[i];
					    if( EvSink.m_SaveCompleteDelegate != null && EvSink.m_SaveCompleteDelegate.Equals(eh) ) 
					    {
						    m_aEventSinkHelpers.RemoveAt( i );
						    m_ConnectionPoint.Unadvise( EvSink.m_dwCookie );
						    if( Count == 1 )
						    {
							    Marshal.ReleaseComObject( m_ConnectionPoint );
							    m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
						    }
						    break;
					    }
				    }
			    }
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// The list keeps helpers in the order they were added, across all event types.
	    /// </summary>
	    public void add_SaveFailed( _IImageBox2Events_SaveFailedEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null == m_ConnectionPoint )
			    {
				    Init();
			    }
			    _IImageBox2Events_SinkHelper EvSink = new _IImageBox2Events_SinkHelper();
			    int dwCookie = 0;
			    m_ConnectionPoint.Advise(EvSink, out dwCookie);
			    EvSink.m_dwCookie = dwCookie;
			    EvSink.m_SaveFailedDelegate = eh;
			    m_aEventSinkHelpers.Add( EvSink );
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// With helpers for other events still present, Count is above 1 and the point is kept
	    /// after this removal.
	    /// </summary>
	    public void remove_SaveFailed( _IImageBox2Events_SaveFailedEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null != m_aEventSinkHelpers )
			    {
				    int Count = m_aEventSinkHelpers.Count;
				    for( int i = 0; i < Count; ++i )
				    {
					    _IImageBox2Events_SinkHelper EvSink = (_IImageBox2Events_SinkHelper) m_aEventSinkHelpers[i];
					    if( EvSink.m_SaveFailedDelegate != null && EvSink.m_SaveFailedDelegate.Equals(eh) ) 
					    {
						    m_aEventSinkHelpers.RemoveAt( i );
						    m_ConnectionPoint.Unadvise( EvSink.m_dwCookie );
						    if( Count == 1 )
						    {
							    Marshal.ReleaseComObject( m_ConnectionPoint );
							    m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
						    }
						    break;
					    }
				    }
			    }
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// Same subscribe sequence for OperationProgress, under the instance lock.
	    /// </summary>
	    public void add_OperationProgress( _IImageBox2Events_OperationProgressEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null == m_ConnectionPoint )
			    {
				    Init();
			    }
			    _IImageBox2Events_SinkHelper EvSink = new _IImageBox2Events_SinkHelper();
			    int dwCookie = 0;
			    m_ConnectionPoint.Advise(EvSink, out dwCookie);
			    EvSink.m_dwCookie = dwCookie;
			    EvSink.m_OperationProgressDelegate = eh;
			    m_aEventSinkHelpers.Add( EvSink );
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// Nothing is unadvised unless an equal OperationProgress handler is found.
	    /// </summary>
	    public void remove_OperationProgress( _IImageBox2Events_OperationProgressEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null != m_aEventSinkHelpers )
			    {
				    int Count = m_aEventSinkHelpers.Count;
				    for( int i = 0; i < Count; ++i )
				    {
					    _IImageBox2Events_SinkHelper EvSink = (_IImageBox2Events_SinkHelper) m_aEventSinkHelpers[i];
					    if( EvSink.m_OperationProgressDelegate != null && EvSink.m_OperationProgressDelegate.Equals(eh) ) 
					    {
						    m_aEventSinkHelpers.RemoveAt( i );
						    m_ConnectionPoint.Unadvise( EvSink.m_dwCookie );
						    if( Count == 1 )
						    {
							    Marshal.ReleaseComObject( m_ConnectionPoint );
							    m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
						    }
						    break;
					    }
				    }
			    }
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// Each call adds exactly one helper to the list, and only after a successful Advise.
	    /// </summary>
	    public void add_OperationComplete( _IImageBox2Events_OperationCompleteEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null == m_ConnectionPoint )
			    {
				    Init();
			    }
			    _IImageBox2Events_SinkHelper EvSink = new _IImageBox2Events_SinkHelper();
			    int dwCookie = 0;
			    m_ConnectionPoint.Advise(EvSink, out dwCookie);
			    EvSink.m_dwCookie = dwCookie;
			    EvSink.m_OperationCompleteDelegate = eh;
			    m_aEventSinkHelpers.Add( EvSink );
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// Example: a single OperationComplete helper gives Count 1, so removing it releases the
	    /// point and nulls the list.
	    /// </summary>
	    public void remove_OperationComplete( _IImageBox2Events_OperationCompleteEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null != m_aEventSinkHelpers )
			    {
				    int Count = m_aEventSinkHelpers.Count;
				    for( int i = 0; i < Count; ++i )
				    {
					    _IImageBox2Events_SinkHelper EvSink = (_IImageBox2Events_SinkHelper) m_aEventSinkHelpers[i];
					    if( EvSink.m_OperationCompleteDelegate != null && EvSink.m_OperationCompleteDelegate.Equals(eh) ) 
					    {
						    m_aEventSinkHelpers.RemoveAt( i );
						    m_ConnectionPoint.Unadvise( EvSink.m_dwCookie );
						    if( Count == 1 )
						    {
							    Marshal.ReleaseComObject( m_ConnectionPoint );
							    m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
						    }
						    break;
					    }
				    }
			    }
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// Last of the add methods; it follows the same lazy Init, Advise, record and list
	    /// sequence.
	    /// </summary>
	    public void add_UndoRedoPush( _IImageBox2Events_UndoRedoPushEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null == m_ConnectionPoint )
			    {
				    Init();
			    }
			    _IImageBox2Events_SinkHelper EvSink = new _IImageBox2Events_SinkHelper();
			    int dwCookie = 0;
			    m_ConnectionPoint.Advise(EvSink, out dwCookie);
			    EvSink.m_dwCookie = dwCookie;
			    EvSink.m_UndoRedoPushDelegate = eh;
			    m_aEventSinkHelpers.Add( EvSink );
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

	    /// <summary>
	    /// Same search and teardown as the other removes, keyed on m_UndoRedoPushDelegate.
	    /// </summary>
	    public void remove_UndoRedoPush( _IImageBox2Events_UndoRedoPushEventHandler eh )
	    {
		    Monitor.Enter(this);
		    try
		    {
			    if( null != m_aEventSinkHelpers )
			    {
				    int Count = m_aEventSinkHelpers.Count;
				    for( int i = 0; i < Count; ++i )
				    {
					    _IImageBox2Events_SinkHelper EvSink = (_IImageBox2Events_SinkHelper) m_aEventSinkHelpers[i];
					    if( EvSink.m_UndoRedoPushDelegate != null && EvSink.m_UndoRedoPushDelegate.Equals(eh) ) 
					    {
						    m_aEventSinkHelpers.RemoveAt( i );
						    m_ConnectionPoint.Unadvise( EvSink.m_dwCookie );
						    if( Count == 1 )
						    {
							    Marshal.ReleaseComObject( m_ConnectionPoint );
							    m_ConnectionPoint = null;
							    m_aEventSinkHelpers = null;
						    }
						    break;
					    }
				    }
			    }
		    }
		    finally
		    {
			    Monitor.Exit(this);
		    }
	    }

        /// <summary>
        /// Set once by the constructor and not replaced; Init reads it each time a fresh point is
        /// needed.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per successful add, across all event types. It is null before the
        /// first add and after the last remove, and non-null exactly while m_ConnectionPoint is
        /// non-null.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Shared by every subscription and released with Marshal.ReleaseComObject when the last
        /// helper is removed.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
	    
	    /// <summary>
	    /// The cast throws InvalidCastException at construction if container does not implement
	    /// IConnectionPointContainer. No connection is made until the first add.
	    /// </summary>
	    public _IImageBox2Events_EventProvider( object container )
	    {
		    m_ConnectionPointContainer = (IConnectionPointContainer) container;
	    }

	    /// <summary>
	    /// Calls Finalize and then GC.SuppressFinalize, so the garbage collector does not also run
	    /// the finalizer for this object.
	    /// </summary>
	    public void Dispose()
	    {
		    Finalize();
		    GC.SuppressFinalize( this );
	    }
    }

}
