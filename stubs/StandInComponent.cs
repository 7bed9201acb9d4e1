// Stand-in for the COM components (the time-survey quantity, the dialog component, the timer) that
// these machines lack: a connection point container with one connection point for the outgoing
// interface it is made with. Raise calls one method of that interface on every advised sink, as the
// component does when it fires an event; Events makes the events object as the CLR does on Windows.
namespace Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    public sealed class StandInComponent : IConnectionPointContainer, IConnectionPoint
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private readonly Type m_SourceInterface;
        private readonly SortedDictionary<int, object> m_Sinks = new SortedDictionary<int, object>();
        private int m_LastCookie;

        /// <summary>
        /// How many times a provider has found the connection point, that is, connected.
        /// </summary>
        public int Connections { get; private set; }

        public StandInComponent(Type sourceInterface)
        {
            m_SourceInterface = sourceInterface;
        }

        /// <summary>
        /// Creates the events object of an __X_Event interface from its ComEventInterfaceAttribute,
        /// with this component as the provider's connection point container.
        /// </summary>
        public T Events<T>()
        {
            var attribute = (ComEventInterfaceAttribute)typeof(T).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false).Single();
            return (T)Activator.CreateInstance(attribute.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null);
        }

        /// <summary>
        /// Calls the named method of the outgoing interface on every sink still advised; ref
        /// arguments come back in args with the values the handlers left.
        /// </summary>
        public void Raise(string method, params object[] args)
        {
            MethodInfo target = m_SourceInterface.GetMethod(method);
            foreach (object sink in m_Sinks.Values.ToList())
            {
                target.Invoke(sink, args);
            }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != m_SourceInterface.GUID)
            {
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            Connections++;
            IntPtr unknown = Marshal.GetIUnknownForObject(this);
            try
            {
                ppCP = (IConnectionPoint)Marshal.GetTypedObjectForIUnknown(unknown, typeof(ConnectionPointObject));
            }
            finally
            {
                Marshal.Release(unknown);
            }
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++m_LastCookie;
            m_Sinks.Add(pdwCookie, pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!m_Sinks.Remove(dwCookie))
            {
                throw new COMException("No sink advised under cookie " + dwCookie, CONNECT_E_NOCONNECTION);
            }
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            throw new NotImplementedException();
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The class the connection point is handed out as, so that it is a COM object to the
        /// providers' Marshal.ReleaseComObject.
        /// </summary>
        [ComImport]
        [Guid("3F0E3A52-6C1D-4B8E-9A57-2D4C81B6E0F9")]
        private class ConnectionPointObject
        {
        }
    }
}
