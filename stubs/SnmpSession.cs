/*
 * Sends each argument as a trap through an in-memory connection point, then raises more traps
 * after unsubscribing and after disposing.
 */
#:project ../src
// Stand-in for the SNMP session COM object and its host.
using System.Collections;
using System.Runtime.InteropServices.ComTypes;
using dalsaBex;

SnmpSession session = new SnmpSession();
_ISnmpSessionEvents_EventProvider provider = new _ISnmpSessionEvents_EventProvider(session);
provider.OnTrap += Console.WriteLine;
foreach (string trap in args)
{
	session.RaiseTrap(trap);
}
provider.OnTrap -= Console.WriteLine;
session.RaiseTrap("unsubscribed");
provider.OnTrap += Console.WriteLine;
provider.Dispose();
session.RaiseTrap("disposed");

class SnmpSession : IConnectionPointContainer, IConnectionPoint
{
	private ArrayList m_Sinks = new ArrayList();
	public void RaiseTrap(string trap)
	{
		foreach (_ISnmpSessionEvents? sink in m_Sinks)
		{
			sink?.OnTrap(trap);
		}
	}
	public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw null!;
	/// <summary>
	/// Any riid yields itself, unlike real containers.
	/// </summary>
	public void FindConnectionPoint(ref Guid riid, out IConnectionPoint? ppCP) => ppCP = this;
	public void GetConnectionInterface(out Guid pIID) => throw null!;
	public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw null!;
	public void Advise(object pUnkSink, out int pdwCookie) => pdwCookie = m_Sinks.Add(pUnkSink);
	public void Unadvise(int dwCookie) => m_Sinks[dwCookie] = null;
	public void EnumConnections(out IEnumConnections ppEnum) => throw null!;
}
