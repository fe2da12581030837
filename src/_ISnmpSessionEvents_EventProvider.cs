/*
 * Exposes a COM connection point's trap notifications as a .NET event. Each added handler gets its
 * own sink helper, advised on the connection point, with its cookie kept in a list. Removing a
 * handler unadvises the matching helper, and finalizing or disposing unadvises every helper still
 * listed.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Reflection;
namespace dalsaBex
{
	internal sealed partial class _ISnmpSessionEvents_EventProvider : _ISnmpSessionEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		private void Init()
		{
			Guid _uuid = new Guid(new byte[] { 103, 189, 130, 23, 26, 215, 186, 70, 170, 9,
				106, 89, 3, 157, 15, 117 });
			// Every Advise and Unadvise call goes through the connection point found here.
			m_ConnectionPointContainer.FindConnectionPoint(ref _uuid, out m_ConnectionPoint);
			m_aEventSinkHelpers = new ArrayList();
		}
		public _ISnmpSessionEvents_EventProvider(Object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
			Init();
		}
		public event Action<string> OnTrap
		{
			add
			{
				_ISnmpSessionEvents_SinkHelper helper = new _ISnmpSessionEvents_SinkHelper { m_OnTrapDelegate = value };
				// Advise stores the subscription cookie in the helper, and Unadvise needs that
				// cookie later.
				m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
				m_aEventSinkHelpers.Add(helper);
			}
			remove
			{
				foreach (_ISnmpSessionEvents_SinkHelper helper in m_aEventSinkHelpers)
				{
					if (helper.m_OnTrapDelegate == value)
					{
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						m_aEventSinkHelpers.Remove(helper);
						// Only the first matching helper is removed, and the loop must stop
						// because the list was just changed.
						break;
					}
				}
			}
		}
		~_ISnmpSessionEvents_EventProvider()
		{
			// The list is null if the constructor threw before Init finished.
			foreach (_ISnmpSessionEvents_SinkHelper helper in m_aEventSinkHelpers ?? new ArrayList())
			{
				m_ConnectionPoint.Unadvise(helper.m_dwCookie);
			}
		}
		public void Dispose()
		{
			// Runs the finalizer body directly, then suppresses finalization so the helpers are
			// not unadvised twice.
			typeof(_ISnmpSessionEvents_EventProvider).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
