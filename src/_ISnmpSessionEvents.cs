/*
 * Declares the trap callback that a sink implements and the matching delegate event.
 */
namespace dalsaBex
{
	public interface _ISnmpSessionEvents
	{
		void OnTrap(string trap);
	}
	public interface _ISnmpSessionEvents_Event
	{
		event System.Action<string> OnTrap;
	}
}
