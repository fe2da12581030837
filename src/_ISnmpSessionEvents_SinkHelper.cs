/*
 * Forwards each trap callback to its stored delegate, which must be set before any trap arrives.
 */
namespace dalsaBex
{
	internal sealed class _ISnmpSessionEvents_SinkHelper : _ISnmpSessionEvents
	{
		public int m_dwCookie;
		public System.Action<string> m_OnTrapDelegate;
		public void OnTrap(string trap) => m_OnTrapDelegate(trap);
	}
}
