/*
 * Tears down the event provider's COM connection. Under a lock on the provider, it unadvises each
 * sink helper's cookie, releases the connection point and drops both references, so a second call
 * finds null and returns.
 */
namespace LanveRex
{
    using System.Runtime.InteropServices;

    internal sealed partial class _ILandeRixCtrlEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every sink helper still attached, then releases the connection point.
        /// </summary>
#pragma warning disable CS0465
        public void Finalize()
#pragma warning restore CS0465
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    return;
                foreach (_ILandeRixCtrlEvents_SinkHelper eventSinkHelper in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                // Clearing both fields is what makes a later call stop at the null check instead
                // of unadvising the same cookies again.
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
