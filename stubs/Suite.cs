// Stand-in for the suite's event-raising objects and for the runtime's COM event glue, neither of
// which exists on these machines. A SuiteObject is one suite object: a connection-point container
// whose connection points are real COM objects to the runtime (a vtable of function pointers), so
// that Marshal.ReleaseComObject works on them; it raises events as the suite does, and it creates
// the event provider named by an _X_Event interface's ComEventInterfaceAttribute, as the runtime
// does when a program subscribes on a COM object.
namespace Office.Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    public sealed class SuiteObject : IConnectionPointContainer, CommandBarButton, CommandBarComboBox, CustomXMLNode, CustomXMLPart
    {
        private readonly Dictionary<Guid, ConnectionPoint> m_points = new Dictionary<Guid, ConnectionPoint>();
        private readonly Dictionary<Type, object> m_providers = new Dictionary<Type, object>();

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            ConnectionPoint point;
            if (!this.m_points.TryGetValue(riid, out point))
            {
                point = new ConnectionPoint();
                this.m_points.Add(riid, point);
            }
            ppCP = (IConnectionPoint)Marshal.GetObjectForIUnknown(point.Pointer);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        // The part's own members are the suite's; this project calls none of them.
        void _CustomXMLPart.AddNode(CustomXMLNode Parent, string Name, string NamespaceURI, CustomXMLNode NextSibling, MsoCustomXMLNodeType NodeType, string NodeValue)
        {
            throw new NotImplementedException();
        }

        void _CustomXMLPart.Delete()
        {
            throw new NotImplementedException();
        }

        bool _CustomXMLPart.Load(string FilePath)
        {
            throw new NotImplementedException();
        }

        bool _CustomXMLPart.LoadXML(string XML)
        {
            throw new NotImplementedException();
        }

        CustomXMLNodes _CustomXMLPart.SelectNodes(string XPath)
        {
            throw new NotImplementedException();
        }

        CustomXMLNode _CustomXMLPart.SelectSingleNode(string XPath)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The runtime's part: the provider for the _X_Event interface T over this object, created on
        /// the first subscription and kept for the object's later ones.
        /// </summary>
        public T Events<T>()
        {
            object provider;
            if (!this.m_providers.TryGetValue(typeof(T), out provider))
            {
                provider = Provider<T>(this);
                this.m_providers.Add(typeof(T), provider);
            }
            return (T)provider;
        }

        /// <summary>
        /// Creates the provider named by T's ComEventInterfaceAttribute over the container.
        /// </summary>
        public static T Provider<T>(object container)
        {
            Type provider = typeof(T).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
            try
            {
                return (T)Activator.CreateInstance(provider, container);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// Raises an event of the source interface TSource: calls it on each sink advised at that
        /// interface's connection point, over a copy of the sinks, since a handler may unsubscribe.
        /// </summary>
        public void Raise<TSource>(Action<TSource> call)
        {
            ConnectionPoint point;
            if (this.m_points.TryGetValue(typeof(TSource).GUID, out point))
            {
                foreach (object sink in new List<object>(point.Sinks.Values))
                {
                    call((TSource)sink);
                }
            }
        }

        /// <summary>
        /// How many sinks are advised at the connection point of TSource.
        /// </summary>
        public int AdvisedSinks<TSource>()
        {
            ConnectionPoint point;
            return this.m_points.TryGetValue(typeof(TSource).GUID, out point) ? point.Sinks.Count : 0;
        }

        /// <summary>
        /// Whether a wrapper still holds the connection point of TSource: its COM reference count is
        /// above its own.
        /// </summary>
        public bool PointReferenced<TSource>()
        {
            ConnectionPoint point;
            return this.m_points.TryGetValue(typeof(TSource).GUID, out point) && point.References > 1;
        }

        /// <summary>
        /// One connection point: a block of two pointers, the vtable (IUnknown's three methods, then
        /// IConnectionPoint's five) and a handle back to this object.
        /// </summary>
        private sealed class ConnectionPoint
        {
            private const int S_OK = 0;
            private const int E_NOTIMPL = unchecked((int)0x80004001);
            private const int E_NOINTERFACE = unchecked((int)0x80004002);
            private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
            private static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");

            private delegate int QueryInterfaceMethod(IntPtr self, ref Guid iid, out IntPtr result);
            private delegate int CountMethod(IntPtr self);
            private delegate int AdviseMethod(IntPtr self, IntPtr sink, out int cookie);
            private delegate int UnadviseMethod(IntPtr self, int cookie);
            private delegate int OtherMethod(IntPtr self, IntPtr result);

            // Kept alive for as long as the function pointers made from them are in use.
            private static readonly Delegate[] s_methods =
            {
                new QueryInterfaceMethod(QueryInterface),
                new CountMethod(AddRef),
                new CountMethod(Release),
                new OtherMethod(NotImplemented), // GetConnectionInterface
                new OtherMethod(NotImplemented), // GetConnectionPointContainer
                new AdviseMethod(Advise),
                new UnadviseMethod(Unadvise),
                new OtherMethod(NotImplemented), // EnumConnections
            };
            private static readonly IntPtr s_vtable = MakeVtable();

            public readonly IntPtr Pointer;
            public readonly SortedDictionary<int, object> Sinks = new SortedDictionary<int, object>();
            public int References = 1;
            private int m_lastCookie;

            public ConnectionPoint()
            {
                this.Pointer = Marshal.AllocHGlobal(2 * IntPtr.Size);
                Marshal.WriteIntPtr(this.Pointer, s_vtable);
                Marshal.WriteIntPtr(this.Pointer, IntPtr.Size, GCHandle.ToIntPtr(GCHandle.Alloc(this)));
            }

            private static IntPtr MakeVtable()
            {
                IntPtr vtable = Marshal.AllocHGlobal(s_methods.Length * IntPtr.Size);
                for (int i = 0; i < s_methods.Length; i += 1)
                {
                    Marshal.WriteIntPtr(vtable, i * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(s_methods[i]));
                }
                return vtable;
            }

            private static ConnectionPoint Of(IntPtr self)
            {
                return (ConnectionPoint)GCHandle.FromIntPtr(Marshal.ReadIntPtr(self, IntPtr.Size)).Target;
            }

            private static int QueryInterface(IntPtr self, ref Guid iid, out IntPtr result)
            {
                if (iid == IID_IUnknown || iid == typeof(IConnectionPoint).GUID)
                {
                    AddRef(self);
                    result = self;
                    return S_OK;
                }
                result = IntPtr.Zero;
                return E_NOINTERFACE;
            }

            private static int AddRef(IntPtr self)
            {
                return ++Of(self).References;
            }

            private static int Release(IntPtr self)
            {
                return --Of(self).References;
            }

            private static int Advise(IntPtr self, IntPtr sink, out int cookie)
            {
                ConnectionPoint point = Of(self);
                cookie = ++point.m_lastCookie;
                point.Sinks.Add(cookie, Marshal.GetObjectForIUnknown(sink));
                return S_OK;
            }

            private static int Unadvise(IntPtr self, int cookie)
            {
                return Of(self).Sinks.Remove(cookie) ? S_OK : CONNECT_E_NOCONNECTION;
            }

            private static int NotImplemented(IntPtr self, IntPtr result)
            {
                return E_NOTIMPL;
            }
        }
    }
}
