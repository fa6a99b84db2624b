/*
 * Connects .NET event subscriptions to a COM control's outgoing event interface. For each of 28
 * event kinds, an add_ method creates a sink helper, registers it with the control's connection
 * point through Advise and keeps it in a list. The matching remove_ method finds the helper by
 * delegate, calls Unadvise with its cookie and drops it from the list. All methods share one
 * connection point and one helper list across every event kind. The connection point is looked up
 * on the first add, and it is released and nulled together with the list when the last helper of
 * any kind is removed, so a later add looks it up again.
 */
namespace LanveRex
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;

    internal sealed partial class _ILandeRixCtrlEvents_EventProvider : _ILandeRixCtrlEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor from the object it is given. Init asks it for the connection
        /// point each time m_ConnectionPoint is null.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per live subscription, of every event kind mixed together, in the
        /// order they were added. It is null before the first add and again after the last remove.
        /// Only Init creates it, so it is non-null whenever m_ConnectionPoint is.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point for the control's event interface, shared by every subscription. A null
        /// value tells the add methods to call Init first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the connection point for the event interface and starts an empty helper list.
        /// It runs only when m_ConnectionPoint is null, so a new list never discards live helpers,
        /// because the list is nulled together with the connection point when the last subscription
        /// goes. If FindConnectionPoint throws, m_ConnectionPoint stays null and the list is
        /// untouched, so the next add tries the lookup again.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
			
            // Interface ID of the outgoing event interface, built from its 16 raw bytes.
            // FindConnectionPoint takes it by ref because the COM signature passes the GUID by
            // pointer.
            Guid m_casted_GUID = new Guid(new byte[] {25, 66, 157, 89, 15, 38, 247, 65, 159, 222, 252, 54, 184, 160, 28, 125});
            m_ConnectionPointContainer.FindConnectionPoint(ref m_casted_GUID, out pConnectionPoint);
            // The out value already has this type, so the cast only restates it.
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) pConnectionPoint;
            // The new list starts empty. Only the add methods fill it, each after a successful
            // Advise.
            m_aEventSinkHelpers = new ArrayList();
        }
	    
			
        /// <summary>
        /// Subscribes a handler by giving the connection point a new sink helper that carries the
        /// delegate in its left-button-down field. Each call makes its own helper and its own
        /// Advise, even for a delegate that is already subscribed. Subscribing the same handler
        /// twice therefore makes two connections, and it takes two remove calls to end both.
        /// </summary>
        public void add_OnLeftMouseButtonDown(_ILandeRixCtrlEvents_OnLeftMouseButtonDownEventHandler eventDelegate)
        {
            // Locking the instance makes the null check, Init, Advise and list add one step with
            // respect to every other add and remove here. Two first subscriptions therefore cannot
            // both run Init and replace each other's list.
            lock(this)
            {
                // True on the first subscription, and again after the last one has been removed,
                // because the remove methods null the connection point at that point.
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the helper is stored. If it throws, the helper never enters
                // the list, so no remove method will later call Unadvise with a cookie that was
                // never issued.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                // The cookie is the only handle Unadvise accepts, so it has to travel with the
                // helper for the remove method to end this connection.
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnLeftMouseButtonDownDelegate = eventDelegate;
                // Appending at the end keeps subscription order, so the remove scan finds the
                // oldest match first.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Ends the first subscription whose left-button-down delegate equals the one given,
        /// scanning helpers from the oldest. Helpers added for other event kinds have this field
        /// null and are skipped, so a handler subscribed to two events is removed only from this
        /// one. A delegate that matches nothing leaves all state as it was.
        /// </summary>
        public void remove_OnLeftMouseButtonDown(_ILandeRixCtrlEvents_OnLeftMouseButtonDownEventHandler eventDelegate)
        {
            lock(this)
            {
                // The list is null before any add and after the last remove. Returning here makes
                // a remove at those times a silent no-op rather than a NullReferenceException.
                if (m_aEventSinkHelpers == null)
                    return;
                // Count is read once, before the loop. That stays correct because the loop breaks
                // right after its single RemoveAt, so it never reads past the shrunken list.
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // The null test skips helpers made for other events. Delegate Equals compares
                    // target and method, so a separately created delegate for the same method on
                    // the same object still matches.
                    if (eventSinkHelper.m_OnLeftMouseButtonDownDelegate != null && eventSinkHelper.m_OnLeftMouseButtonDownDelegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        // count still holds the size from before RemoveAt, so 1 means the list is
                        // now empty of every event kind, not just this one. Example: with one
                        // mouse-move and one left-button-down subscription, removing this one sees
                        // count 2 and keeps the connection point. Removing the mouse-move one
                        // later sees count 1 and releases it.
                        if (count == 1)
                        {
                            // Drops this runtime wrapper's reference to the connection point. Init
                            // fetches a new one if anything subscribes again.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            // Nulling the list as well keeps both fields null together. The early
                            // return above and the null check in the add methods rely on that.
                            m_aEventSinkHelpers = null;
                        }
                        // Stops after one match, so a handler subscribed twice needs a second
                        // remove call to end its other connection.
                        break;
                    }				
                }
            }
        }
			
			

        /// <summary>
        /// Follows the same subscription path as the left-button-down add. Here the delegate goes
        /// into the right-button-down field of a new helper, which is the field
        /// remove_OnRightMouseButtonDown matches on.
        /// </summary>
        public void add_OnRightMouseButtonDown(_ILandeRixCtrlEvents_OnRightMouseButtonDownEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // The delegate is assigned after Advise returns. A null delegate still leaves the
                // helper advised and listed, but no remove call can find it, because the remove
                // test requires a non-null field.
                eventSinkHelper.m_OnRightMouseButtonDownDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Removes by delegate equality on the right-button-down field only. Passing null never
        /// matches, since the field must be non-null and its Equals(null) is false.
        /// </summary>
        public void remove_OnRightMouseButtonDown(_ILandeRixCtrlEvents_OnRightMouseButtonDownEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_OnRightMouseButtonDownDelegate != null && eventSinkHelper.m_OnRightMouseButtonDownDelegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }				
                }
            }
        }
			
			

        /// <summary>
        /// Adds a connection whose helper carries the handler in its left double-click field. This
        /// method assigns only that one delegate field.
        /// </summary>
        public void add_OnLeftMouseButtonDblClk(_ILandeRixCtrlEvents_OnLeftMouseButtonDblClkEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                // On a first subscription, the connection point used here is the one Init just
                // produced inside the same lock.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnLeftMouseButtonDblClkDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Scans helpers of every event kind in list order and acts only on the first whose left
        /// double-click delegate equals the argument.
        /// </summary>
        public void remove_OnLeftMouseButtonDblClk(_ILandeRixCtrlEvents_OnLeftMouseButtonDblClkEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_OnLeftMouseButtonDblClkDelegate != null && eventSinkHelper.m_OnLeftMouseButtonDblClkDelegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        // Only the last remaining helper, of any kind, triggers the release. While
                        // other subscriptions exist, the connection point stays live for them.
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }				
                }
            }
        }
			
			

        /// <summary>
        /// Subscribes a right double-click handler with its own helper and cookie, independent of
        /// any other subscription on the shared connection point.
        /// </summary>
        public void add_OnRightMouseButtonDblClk(_ILandeRixCtrlEvents_OnRightMouseButtonDblClkEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnRightMouseButtonDblClkDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Removes one right double-click subscription. The list can be non-null but empty if Init
        /// ran and the Advise after it threw. In that case the loop does nothing and the connection
        /// point is kept.
        /// </summary>
        public void remove_OnRightMouseButtonDblClk(_ILandeRixCtrlEvents_OnRightMouseButtonDblClkEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_OnRightMouseButtonDblClkDelegate != null && eventSinkHelper.m_OnRightMouseButtonDblClkDelegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise takes the cookie saved at subscription time, so it ends exactly
                        // this helper's connection and no other.
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }				
                }
            }
        }
			
			

        /// <summary>
        /// Adds a left-button-up subscription. The check, Init, Advise and Add all sit in one lock,
        /// so a concurrent remove cannot release the connection point between the null check and
        /// Advise.
        /// </summary>
        public void add_OnLeftMouseButtonUp(_ILandeRixCtrlEvents_OnLeftMouseButtonUpEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnLeftMouseButtonUpDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Finds the oldest helper with an equal left-button-up delegate and ends its connection.
        /// The scan stops at the first hit.
        /// </summary>
        public void remove_OnLeftMouseButtonUp(_ILandeRixCtrlEvents_OnLeftMouseButtonUpEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_OnLeftMouseButtonUpDelegate != null && eventSinkHelper.m_OnLeftMouseButtonUpDelegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        // Example: three subscriptions of any kinds, removed one by one, give
                        // count values of 3, 2 and 1. Only the third removal releases the
                        // connection point.
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }				
                }
            }
        }
			
			

        /// <summary>
        /// Subscribes a right-button-up handler. Calling it again with the same delegate adds a
        /// second helper instead of reusing the first.
        /// </summary>
        public void add_OnRightMouseButtonUp(_ILandeRixCtrlEvents_OnRightMouseButtonUpEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                // Each Advise registers this new helper object as a separate sink with its own
                // cookie, so the connection point holds one registration per listed helper.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnRightMouseButtonUpDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Ends one right-button-up subscription, matched by delegate equality. An unmatched or
        /// null argument changes nothing.
        /// </summary>
        public void remove_OnRightMouseButtonUp(_ILandeRixCtrlEvents_OnRightMouseButtonUpEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_OnRightMouseButtonUpDelegate != null && eventSinkHelper.m_OnRightMouseButtonUpDelegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            // Once released, the old wrapper is not to be used again, which is why
                            // the field is set to null right after.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }				
                }
            }
        }
			
			

        /// <summary>
        /// Adds a mouse-wheel subscription through the shared connection point. If none is held,
        /// Init creates it first.
        /// </summary>
        public void add_OnMouseWheel(_ILandeRixCtrlEvents_OnMouseWheelEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // This is the field remove_OnMouseWheel compares, so a helper only ever answers to
                // the remove method of the event it was added for.
                eventSinkHelper.m_OnMouseWheelDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Removes the first mouse-wheel helper that matches. The index and count cover helpers of
        /// all event kinds mixed together.
        /// </summary>
        public void remove_OnMouseWheel(_ILandeRixCtrlEvents_OnMouseWheelEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_OnMouseWheelDelegate != null && eventSinkHelper.m_OnMouseWheelDelegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }				
                }
            }
        }
			
			

        /// <summary>
        /// Subscribes a mouse-move handler with a fresh helper. The lock is on this provider
        /// instance, so any other code that locks the same object also waits on these calls.
        /// </summary>
        public void add_OnMouseMove(_ILandeRixCtrlEvents_OnMouseMoveEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnMouseMoveDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Removes one mouse-move subscription. The connection point is released only when this was
        /// the last helper of any kind.
        /// </summary>
        public void remove_OnMouseMove(_ILandeRixCtrlEvents_OnMouseMoveEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_OnMouseMoveDelegate != null && eventSinkHelper.m_OnMouseMoveDelegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // Unadvise runs on the connection point while it is still held. The
                        // release happens afterward, and only in the last-helper case.
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }				
                }
            }
        }
			
			

        /// <summary>
        /// Adds a middle-button-down subscription. The cookie is stored on the helper before the
        /// delegate is set and before the helper is listed.
        /// </summary>
        public void add_OnMiddleMouseButtonDown(_ILandeRixCtrlEvents_OnMiddleMouseButtonDownEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnMiddleMouseButtonDownDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Looks only at middle-button-down delegates. A middle-button-up subscription made with
        /// the same delegate instance is left alone.
        /// </summary>
        public void remove_OnMiddleMouseButtonDown(_ILandeRixCtrlEvents_OnMiddleMouseButtonDownEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_OnMiddleMouseButtonDownDelegate != null && eventSinkHelper.m_OnMiddleMouseButtonDownDelegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }				
                }
            }
        }
			
			

        /// <summary>
        /// Subscribes a middle-button-up handler. If Init or Advise throws, nothing is added, the
        /// exception reaches the caller, and the lock is released as it leaves.
        /// </summary>
        public void add_OnMiddleMouseButtonUp(_ILandeRixCtrlEvents_OnMiddleMouseButtonUpEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnMiddleMouseButtonUpDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Removes the oldest matching middle-button-up subscription. The count check sits inside
        /// the match branch, so when nothing matches the connection point and list stay as they
        /// were, even if the list holds a single helper of another kind.
        /// </summary>
        public void remove_OnMiddleMouseButtonUp(_ILandeRixCtrlEvents_OnMiddleMouseButtonUpEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_OnMiddleMouseButtonUpDelegate != null && eventSinkHelper.m_OnMiddleMouseButtonUpDelegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }				
                }
            }
        }
			
			

        /// <summary>
        /// Adds a middle double-click subscription with its own helper, cookie and connection.
        /// </summary>
        public void add_OnMiddleMouseButtonDblClick(_ILandeRixCtrlEvents_OnMiddleMouseButtonDblClickEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnMiddleMouseButtonDblClickDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Ends a middle double-click subscription. The early null return also covers a call made
        /// before any event of any kind was subscribed.
        /// </summary>
        public void remove_OnMiddleMouseButtonDblClick(_ILandeRixCtrlEvents_OnMiddleMouseButtonDblClickEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_OnMiddleMouseButtonDblClickDelegate != null && eventSinkHelper.m_OnMiddleMouseButtonDblClickDelegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        // A count of 1 here means this helper was the only entry. The list is now
                        // empty, so both shared fields are cleared.
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }				
                }
            }
        }
			
			

        /// <summary>
        /// Subscribes a zoom-change handler. When this is the first subscription since the last
        /// release, Init replaces the null list with a new empty one before the helper is appended.
        /// </summary>
        public void add_OnZoomChange(_ILandeRixCtrlEvents_OnZoomChangeEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnZoomChangeDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Removes the first zoom-change subscription whose delegate equals the argument, then ends
        /// its connection by its cookie.
        /// </summary>
        public void remove_OnZoomChange(_ILandeRixCtrlEvents_OnZoomChangeEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_OnZoomChangeDelegate != null && eventSinkHelper.m_OnZoomChangeDelegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }				
                }
            }
        }
			
			

        /// <summary>
        /// Adds an idle-event subscription through the same sequence as every other add method:
        /// connect lazily, Advise, store the cookie, append.
        /// </summary>
        public void add_OnIdle(_ILandeRixCtrlEvents_OnIdleEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnIdleDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Removes one idle-event subscription. Other subscriptions keep their helpers, cookies and
        /// list order.
        /// </summary>
        public void remove_OnIdle(_ILandeRixCtrlEvents_OnIdleEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_OnIdleDelegate != null && eventSinkHelper.m_OnIdleDelegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }				
                }
            }
        }
			
			

        /// <summary>
        /// Subscribes a connecting-event handler. The delegate type belongs to this event, so only
        /// a handler of that type can be stored in this field.
        /// </summary>
        public void add_OnConnecting(_ILandeRixCtrlEvents_OnConnectingEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnConnectingDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Removes the matching connecting-event subscription. The loop breaks after the first
        /// match, which keeps the captured count valid.
        /// </summary>
        public void remove_OnConnecting(_ILandeRixCtrlEvents_OnConnectingEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_OnConnectingDelegate != null && eventSinkHelper.m_OnConnectingDelegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }				
                }
            }
        }
			
			

        /// <summary>
        /// Adds a streaming-event subscription, with a new helper advised on the shared connection
        /// point.
        /// </summary>
        public void add_OnStreaming(_ILandeRixCtrlEvents_OnStreamingEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnStreamingDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Ends one streaming-event subscription. If the same handler was added twice, removing it
        /// once leaves the later of the two connected, since the scan hits the older first.
        /// </summary>
        public void remove_OnStreaming(_ILandeRixCtrlEvents_OnStreamingEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_OnStreamingDelegate != null && eventSinkHelper.m_OnStreamingDelegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }				
                }
            }
        }
			
			

        /// <summary>
        /// Subscribes a new-frame handler. Its field is separate from the one add_OnNewFrame2 uses,
        /// so the two events are matched and removed separately.
        /// </summary>
        public void add_OnNewFrame(_ILandeRixCtrlEvents_OnNewFrameEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnNewFrameDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Removes one new-frame subscription by delegate equality on its own field. Helpers
        /// registered for the second new-frame event are never touched.
        /// </summary>
        public void remove_OnNewFrame(_ILandeRixCtrlEvents_OnNewFrameEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_OnNewFrameDelegate != null && eventSinkHelper.m_OnNewFrameDelegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }				
                }
            }
        }
			
			

        /// <summary>
        /// Adds a caption-click subscription, calling Init first when no connection point is held.
        /// </summary>
        public void add_OnCaptionClick(_ILandeRixCtrlEvents_OnCaptionClickEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnCaptionClickDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Removes the oldest caption-click helper equal to the given delegate and ends its
        /// connection with the stored cookie.
        /// </summary>
        public void remove_OnCaptionClick(_ILandeRixCtrlEvents_OnCaptionClickEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_OnCaptionClickDelegate != null && eventSinkHelper.m_OnCaptionClickDelegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }				
                }
            }
        }
			
			

        /// <summary>
        /// Subscribes a camera-click handler with its own advised helper. A repeated call with the
        /// same delegate yields a second, independent connection.
        /// </summary>
        public void add_OnCameraClick(_ILandeRixCtrlEvents_OnCameraClickEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnCameraClickDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Ends one camera-click subscription. If it was the only helper left, the shared
        /// connection point is released as well.
        /// </summary>
        public void remove_OnCameraClick(_ILandeRixCtrlEvents_OnCameraClickEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_OnCameraClickDelegate != null && eventSinkHelper.m_OnCameraClickDelegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }				
                }
            }
        }
			
			

        /// <summary>
        /// Adds a digital PTZ start subscription. Init runs first only when no connection point is
        /// held, so later adds reuse the same one.
        /// </summary>
        public void add_OnDPTZStart(_ILandeRixCtrlEvents_OnDPTZStartEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnDPTZStartDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Removes the first DPTZ-start helper whose delegate equals the argument. Helpers for DPTZ
        /// end and reset use other fields and never match here.
        /// </summary>
        public void remove_OnDPTZStart(_ILandeRixCtrlEvents_OnDPTZStartEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_OnDPTZStartDelegate != null && eventSinkHelper.m_OnDPTZStartDelegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }				
                }
            }
        }
			
			

        /// <summary>
        /// Subscribes a DPTZ-end handler with its own helper, separate from any DPTZ-start
        /// subscription of the same delegate.
        /// </summary>
        public void add_OnDPTZEnd(_ILandeRixCtrlEvents_OnDPTZEndEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnDPTZEndDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Ends one DPTZ-end subscription. If the list is already null because nothing is
        /// subscribed, it returns at once.
        /// </summary>
        public void remove_OnDPTZEnd(_ILandeRixCtrlEvents_OnDPTZEndEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_OnDPTZEndDelegate != null && eventSinkHelper.m_OnDPTZEndDelegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }				
                }
            }
        }
			
			

        /// <summary>
        /// Adds a DPTZ-reset subscription. The cookie returned by Advise is kept on the new helper
        /// for the matching remove.
        /// </summary>
        public void add_OnDPTZReset(_ILandeRixCtrlEvents_OnDPTZResetEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnDPTZResetDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Removes the oldest DPTZ-reset subscription with an equal delegate. If none is found, the
        /// loop runs to count and exits without changes.
        /// </summary>
        public void remove_OnDPTZReset(_ILandeRixCtrlEvents_OnDPTZResetEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_OnDPTZResetDelegate != null && eventSinkHelper.m_OnDPTZResetDelegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }				
                }
            }
        }
			
			

        /// <summary>
        /// Subscribes a PTZ-start handler. Its field is distinct from the DPTZ-start field, so the
        /// two events never share helpers.
        /// </summary>
        public void add_OnPTZStart(_ILandeRixCtrlEvents_OnPTZStartEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnPTZStartDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Ends one PTZ-start subscription and releases the connection point only if no helper of
        /// any kind remains.
        /// </summary>
        public void remove_OnPTZStart(_ILandeRixCtrlEvents_OnPTZStartEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_OnPTZStartDelegate != null && eventSinkHelper.m_OnPTZStartDelegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }				
                }
            }
        }
			
			

        /// <summary>
        /// Adds a PTZ-end subscription with a fresh helper and its own Advise call.
        /// </summary>
        public void add_OnPTZEnd(_ILandeRixCtrlEvents_OnPTZEndEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnPTZEndDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Removes one PTZ-end subscription. Once count was 1 and it matched, the next add on any
        /// event calls Init again.
        /// </summary>
        public void remove_OnPTZEnd(_ILandeRixCtrlEvents_OnPTZEndEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_OnPTZEndDelegate != null && eventSinkHelper.m_OnPTZEndDelegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }				
                }
            }
        }
			
			

        /// <summary>
        /// Subscribes a playback-start handler. The helper is listed only after Advise succeeds.
        /// </summary>
        public void add_OnPlaybackStart(_ILandeRixCtrlEvents_OnPlaybackStartEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnPlaybackStartDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Ends the first playback-start subscription that matches. A playback-end subscription
        /// with the same delegate stays connected.
        /// </summary>
        public void remove_OnPlaybackStart(_ILandeRixCtrlEvents_OnPlaybackStartEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_OnPlaybackStartDelegate != null && eventSinkHelper.m_OnPlaybackStartDelegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }				
                }
            }
        }
			
			

        /// <summary>
        /// Adds a playback-end subscription through the shared connection point.
        /// </summary>
        public void add_OnPlaybackEnd(_ILandeRixCtrlEvents_OnPlaybackEndEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnPlaybackEndDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Removes one playback-end subscription by its stored cookie. Unadvise runs before any
        /// release, so the connection point is still valid for that call.
        /// </summary>
        public void remove_OnPlaybackEnd(_ILandeRixCtrlEvents_OnPlaybackEndEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_OnPlaybackEndDelegate != null && eventSinkHelper.m_OnPlaybackEndDelegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }				
                }
            }
        }
			
			

        /// <summary>
        /// Subscribes a live-frame handler. Like every add here, it never merges with an existing
        /// helper.
        /// </summary>
        public void add_OnLiveFrame(_ILandeRixCtrlEvents_OnLiveFrameEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnLiveFrameDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Ends one live-frame subscription matched by delegate equality and leaves every other
        /// helper in place.
        /// </summary>
        public void remove_OnLiveFrame(_ILandeRixCtrlEvents_OnLiveFrameEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_OnLiveFrameDelegate != null && eventSinkHelper.m_OnLiveFrameDelegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }				
                }
            }
        }
			
			

        /// <summary>
        /// Adds a subscription for the second new-frame event, stored in a field separate from the
        /// first new-frame event's field.
        /// </summary>
        public void add_OnNewFrame2(_ILandeRixCtrlEvents_OnNewFrame2EventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnNewFrame2Delegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Removes the oldest matching subscription for the second new-frame event. OnNewFrame
        /// helpers are skipped because their OnNewFrame2 field is null.
        /// </summary>
        public void remove_OnNewFrame2(_ILandeRixCtrlEvents_OnNewFrame2EventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_OnNewFrame2Delegate != null && eventSinkHelper.m_OnNewFrame2Delegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }				
                }
            }
        }
			
			

        /// <summary>
        /// Subscribes an export-frame handler with its own helper, cookie and connection.
        /// </summary>
        public void add_OnExportFrame(_ILandeRixCtrlEvents_OnExportFrameEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = new _ILandeRixCtrlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnExportFrameDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }			
        }
        /// <summary>
        /// Ends one export-frame subscription. As with the other removes, when this was the last
        /// helper of any kind, both shared fields go back to null.
        /// </summary>
        public void remove_OnExportFrame(_ILandeRixCtrlEvents_OnExportFrameEventHandler eventDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int count = m_aEventSinkHelpers.Count;
                for(int index = 0; index < count; index++)
                {
                    _ILandeRixCtrlEvents_SinkHelper eventSinkHelper = (_ILandeRixCtrlEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSinkHelper.m_OnExportFrameDelegate != null && eventSinkHelper.m_OnExportFrameDelegate.Equals(eventDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }				
                }
            }
        }
			

        /// <summary>
        /// Keeps the control object as a connection point container. The cast queries the object
        /// for that interface and throws InvalidCastException if it does not support it. No
        /// connection point is looked up yet; that waits for the first add.
        /// </summary>
        public _ILandeRixCtrlEvents_EventProvider(Object container)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
        }
		
        /// <summary>
        /// Runs the class's Finalize cleanup directly, then tells the garbage collector to skip
        /// this instance's finalizer, so that cleanup is not run a second time.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
