namespace PolyImageProLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;

    internal sealed partial class _IImageBox2Events_EventProvider
    {
        /// <summary>
        /// The teardown Dispose runs: every sink still connected is unadvised and the connection
        /// point released, which returns the provider to its state before Init.
        /// </summary>
        private void Finalize()
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        foreach (_IImageBox2Events_SinkHelper EvSink in m_aEventSinkHelpers)
                        {
                            m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
                        }
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }
}
