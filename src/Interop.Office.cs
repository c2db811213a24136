/*
 * Declares managed views of COM interfaces so .NET code can call command bar, task pane and custom
 * XML part objects and receive their events. Each event source follows one pattern: a hidden
 * IDispatch-only source interface that the COM object calls by DispId, a delegate for each of its
 * methods, and usually an _Event interface whose add_ and remove_ methods the runtime routes,
 * through ComEventInterface, to the named provider type. Interfaces such as CustomXMLPart repeat
 * the GUID of the interface they extend, so variables can be typed by them and still reach every
 * inherited member. Several interfaces and enums declare no members and serve only as parameter
 * and return types.
 */
namespace Office
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The source interface is IDispatch-only, so the server reaches Click by DispId. The DispId
    /// values must match the server; method names and declaration order do not matter here.
    /// </summary>
    [ComImport, Guid("000C0351-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _CommandBarButtonEvents
    {
        /// <summary>
        /// PreserveSig keeps this a plain void call with no HRESULT translation. CancelDefault is
        /// marshaled in both directions, so a value a handler assigns to it is passed back to the
        /// caller.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void Click([In, MarshalAs(UnmanagedType.Interface)] CommandBarButton Ctrl, [In, Out] ref bool CancelDefault);
    }

    /// <summary>
    /// ComVisible(false) keeps the delegate out of COM type export. Its parameter list mirrors
    /// Click, so a handler receives the same arguments, including the by-reference flag.
    /// </summary>
    [ComVisible(false)]
    public delegate void _CommandBarButtonEvents_ClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] CommandBarButton Ctrl, [In, Out] ref bool CancelDefault);

    /// <summary>
    /// Callers subscribe by casting the COM object to this interface and calling add_Click.
    /// ComEventInterface makes the runtime send that call to the provider type rather than to the
    /// COM object.
    /// </summary>
    [ComEventInterface(typeof(_CommandBarButtonEvents), typeof(_CommandBarButtonEvents_EventProvider))]
    public interface _CommandBarButtonEvents_Event
    {
        void add_Click(_CommandBarButtonEvents_ClickEventHandler handler);
        void remove_Click(_CommandBarButtonEvents_ClickEventHandler handler);
    }

    [ComImport, Guid("000C0354-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _CommandBarComboBoxEvents
    {
        /// <summary>
        /// Unlike Click, Change carries only the control, so a handler has no flag to pass back.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void Change([In, MarshalAs(UnmanagedType.Interface)] CommandBarComboBox Ctrl);
    }

    [ComVisible(false)]
    public delegate void _CommandBarComboBoxEvents_ChangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] CommandBarComboBox Ctrl);

    [ComEventInterface(typeof(_CommandBarComboBoxEvents), typeof(_CommandBarComboBoxEvents_EventProvider))]
    public interface _CommandBarComboBoxEvents_Event
    {
        void add_Change(_CommandBarComboBoxEvents_ChangeEventHandler handler);
        void remove_Change(_CommandBarComboBoxEvents_ChangeEventHandler handler);
    }

    [ComImport, Guid("000C0352-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _CommandBarsEvents
    {
        /// <summary>
        /// OnUpdate carries no arguments, so a handler must read any state it needs from the
        /// objects it already holds.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void OnUpdate();
    }

    [ComVisible(false)]
    public delegate void _CommandBarsEvents_OnUpdateEventHandler();

    [ComEventInterface(typeof(_CommandBarsEvents), typeof(_CommandBarsEvents_EventProvider))]
    public interface _CommandBarsEvents_Event
    {
        void add_OnUpdate(_CommandBarsEvents_OnUpdateEventHandler handler);
        void remove_OnUpdate(_CommandBarsEvents_OnUpdateEventHandler handler);
    }

    /// <summary>
    /// No InterfaceType is given, so the runtime treats this dual interface as vtable-bound in
    /// declaration order. Adding, removing or reordering members changes which native slot each
    /// call reaches.
    /// </summary>
    [ComImport, Guid("000C033B-0000-0000-C000-000000000046"), DefaultMember("Title"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _CustomTaskPane
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void Delete();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), Guid("000C033C-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _CustomTaskPaneEvents
    {
        /// <summary>
        /// Both events pass the pane that changed, so one handler can serve several panes.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void VisibleStateChange([In, MarshalAs(UnmanagedType.Interface)] CustomTaskPane CustomTaskPaneInst);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void DockPositionStateChange([In, MarshalAs(UnmanagedType.Interface)] CustomTaskPane CustomTaskPaneInst);
    }

    [ComVisible(false)]
    public delegate void _CustomTaskPaneEvents_DockPositionStateChangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] CustomTaskPane CustomTaskPaneInst);

    [ComVisible(false)]
    public delegate void _CustomTaskPaneEvents_VisibleStateChangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] CustomTaskPane CustomTaskPaneInst);

    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("000CDB05-0000-0000-C000-000000000046")]
    public interface _CustomXMLPart : _IMsoDispObj
    {
        /// <summary>
        /// Name, NamespaceURI and NodeValue default to empty strings and NodeType to the element
        /// kind. A call that names only Parent therefore adds an element node with those values.
        /// NextSibling is optional but declares no default value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x601d0008)]
        void AddNode([In, MarshalAs(UnmanagedType.Interface)] CustomXMLNode Parent, [In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string Name, [In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue(""), Optional] string NamespaceURI, [In, MarshalAs(UnmanagedType.Interface), Optional] CustomXMLNode NextSibling, [In] MsoCustomXMLNodeType NodeType = MsoCustomXMLNodeType.msoCustomXMLNodeElement, [In, MarshalAs(UnmanagedType.BStr)] string NodeValue = "");
        [DispId(0x601d0009), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        /// <summary>
        /// Load has no PreserveSig, so a failing HRESULT from the server is thrown as an exception.
        /// The bool result and an exception are separate outcomes, and callers must handle both;
        /// the same holds for LoadXML.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x601d000a)]
        bool Load([In, MarshalAs(UnmanagedType.BStr)] string FilePath);
        [DispId(0x601d000b), MethodImpl(MethodImplOptions.InternalCall)]
        bool LoadXML([In, MarshalAs(UnmanagedType.BStr)] string XML);
        /// <summary>
        /// CustomXMLNodes declares no members here, so the result can be stored or passed on but
        /// not queried through this declaration.
        /// </summary>
        [DispId(0x601d000c), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        CustomXMLNodes SelectNodes([In, MarshalAs(UnmanagedType.BStr)] string XPath);
        [DispId(0x601d000d), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        CustomXMLNode SelectSingleNode([In, MarshalAs(UnmanagedType.BStr)] string XPath);
    }

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("000CDB07-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _CustomXMLPartEvents
    {
        /// <summary>
        /// InUndoRedo is passed to every handler of this interface.
        /// </summary>
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void NodeAfterInsert([In, MarshalAs(UnmanagedType.Interface)] CustomXMLNode NewNode, [In] bool InUndoRedo);
        /// <summary>
        /// Besides the removed node, the handler receives its former parent and former next
        /// sibling.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void NodeAfterDelete([In, MarshalAs(UnmanagedType.Interface)] CustomXMLNode OldNode, [In, MarshalAs(UnmanagedType.Interface)] CustomXMLNode OldParentNode, [In, MarshalAs(UnmanagedType.Interface)] CustomXMLNode OldNextSibling, [In] bool InUndoRedo);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void NodeAfterReplace([In, MarshalAs(UnmanagedType.Interface)] CustomXMLNode OldNode, [In, MarshalAs(UnmanagedType.Interface)] CustomXMLNode NewNode, [In] bool InUndoRedo);
    }

    /// <summary>
    /// This delegate and the two after it mirror the source methods exactly, in the same parameter
    /// order, including the undo flag.
    /// </summary>
    [ComVisible(false)]
    public delegate void _CustomXMLPartEvents_NodeAfterDeleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] CustomXMLNode OldNode, [In, MarshalAs(UnmanagedType.Interface)] CustomXMLNode OldParentNode, [In, MarshalAs(UnmanagedType.Interface)] CustomXMLNode OldNextSibling, [In] bool InUndoRedo);

    [ComVisible(false)]
    public delegate void _CustomXMLPartEvents_NodeAfterInsertEventHandler([In, MarshalAs(UnmanagedType.Interface)] CustomXMLNode NewNode, [In] bool InUndoRedo);

    [ComVisible(false)]
    public delegate void _CustomXMLPartEvents_NodeAfterReplaceEventHandler([In, MarshalAs(UnmanagedType.Interface)] CustomXMLNode OldNode, [In, MarshalAs(UnmanagedType.Interface)] CustomXMLNode NewNode, [In] bool InUndoRedo);

    /// <summary>
    /// The three add_/remove_ pairs are independent, so a caller can subscribe to any subset of the
    /// events.
    /// </summary>
    [ComEventInterface(typeof(_CustomXMLPartEvents), typeof(_CustomXMLPartEvents_EventProvider))]
    public interface _CustomXMLPartEvents_Event
    {
        void add_NodeAfterInsert(_CustomXMLPartEvents_NodeAfterInsertEventHandler handler);
        void remove_NodeAfterInsert(_CustomXMLPartEvents_NodeAfterInsertEventHandler handler);
        void add_NodeAfterDelete(_CustomXMLPartEvents_NodeAfterDeleteEventHandler handler);
        void remove_NodeAfterDelete(_CustomXMLPartEvents_NodeAfterDeleteEventHandler handler);
        void add_NodeAfterReplace(_CustomXMLPartEvents_NodeAfterReplaceEventHandler handler);
        void remove_NodeAfterReplace(_CustomXMLPartEvents_NodeAfterReplaceEventHandler handler);
    }

    [ComImport, Guid("000CDB09-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _CustomXMLParts : _IMsoDispObj, IEnumerable
    {
        /// <summary>
        /// XML defaults to an empty string. SchemaCollection is sent as a VARIANT, and if C#
        /// callers omit it the compiler passes Type.Missing.
        /// </summary>
        [DispId(0x601d0003), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        CustomXMLPart Add([In, MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue("")] string XML, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SchemaCollection);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x601d0004)][return: MarshalAs(UnmanagedType.Interface)]
        CustomXMLPart SelectByID([In, MarshalAs(UnmanagedType.BStr)] string Id);
        [DispId(0x601d0005), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        CustomXMLParts SelectByNamespace([In, MarshalAs(UnmanagedType.BStr)] string NamespaceURI);
        /// <summary>
        /// DispId -4 is the standard COM enumerator id. The custom marshaler wraps the IEnumVARIANT
        /// returned by the server as an IEnumerator, which lets foreach run through IEnumerable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), Guid("000CDB0B-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _CustomXMLPartsEvents
    {
        /// <summary>
        /// Each event passes the part concerned; PartBeforeDelete is raised with the part still
        /// supplied as OldPart.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1), PreserveSig]
        void PartAfterAdd([In, MarshalAs(UnmanagedType.Interface)] CustomXMLPart NewPart);
        [MethodImpl(MethodImplOptions.InternalCall), PreserveSig, DispId(2)]
        void PartBeforeDelete([In, MarshalAs(UnmanagedType.Interface)] CustomXMLPart OldPart);
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void PartAfterLoad([In, MarshalAs(UnmanagedType.Interface)] CustomXMLPart Part);
    }

    [ComVisible(false)]
    public delegate void _CustomXMLPartsEvents_PartAfterAddEventHandler([In, MarshalAs(UnmanagedType.Interface)] CustomXMLPart NewPart);

    [ComVisible(false)]
    public delegate void _CustomXMLPartsEvents_PartAfterLoadEventHandler([In, MarshalAs(UnmanagedType.Interface)] CustomXMLPart Part);

    [ComVisible(false)]
    public delegate void _CustomXMLPartsEvents_PartBeforeDeleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] CustomXMLPart OldPart);

    [ComEventInterface(typeof(_CustomXMLPartsEvents), typeof(_CustomXMLPartsEvents_EventProvider))]
    public interface _CustomXMLPartsEvents_Event
    {
        void add_PartAfterAdd(_CustomXMLPartsEvents_PartAfterAddEventHandler handler);
        void remove_PartAfterAdd(_CustomXMLPartsEvents_PartAfterAddEventHandler handler);
        void add_PartBeforeDelete(_CustomXMLPartsEvents_PartBeforeDeleteEventHandler handler);
        void remove_PartBeforeDelete(_CustomXMLPartsEvents_PartBeforeDeleteEventHandler handler);
        void add_PartAfterLoad(_CustomXMLPartsEvents_PartAfterLoadEventHandler handler);
        void remove_PartAfterLoad(_CustomXMLPartsEvents_PartAfterLoadEventHandler handler);
    }

    [ComImport, Guid("000CDB02-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _CustomXMLSchemaCollection : _IMsoDispObj, IEnumerable
    {
        /// <summary>
        /// SpecialName marks this as the getter of an indexed property. With no property metadata
        /// declared, C# callers invoke get_NamespaceURI(index) directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x601d0003)][return: MarshalAs(UnmanagedType.BStr)]
        string get_NamespaceURI([In] int Index);
        /// <summary>
        /// All four parameters have defaults, so Add() is a valid call, and InstallForAllUsers
        /// stays false unless a caller passes true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x601d0004)][return: MarshalAs(UnmanagedType.Interface)]
        CustomXMLSchema Add([In, MarshalAs(UnmanagedType.BStr)] string NamespaceURI = "", [In, MarshalAs(UnmanagedType.BStr)] string Alias = "", [In, MarshalAs(UnmanagedType.BStr)] string FileName = "", [In] bool InstallForAllUsers = false);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x601d0005)]
        void AddCollection([In, MarshalAs(UnmanagedType.Interface)] CustomXMLSchemaCollection SchemaCollection);
        /// <summary>
        /// Validate follows the same rule as Load: a failing HRESULT becomes an exception, distinct
        /// from a false result.
        /// </summary>
        [DispId(0x601d0006), MethodImpl(MethodImplOptions.InternalCall)]
        bool Validate();
        /// <summary>
        /// Same enumerator DispId and marshaler as _CustomXMLParts, so the collection works with
        /// foreach.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// _IMsoDispObj declares no members, so the three interfaces that extend it gain no methods
    /// from it.
    /// </summary>
    public interface _IMsoDispObj
    {
    }

    /// <summary>
    /// CommandBarButton and the other member-less interfaces below are not ComImport. They only
    /// type parameters and results, and no calls can be made through them.
    /// </summary>
    public interface CommandBarButton
    {
    }

    public interface CommandBarComboBox
    {
    }

    public interface CommandBarControl
    {
    }

    public interface CommandBarControls
    {
    }

    /// <summary>
    /// CustomTaskPane shares its GUID with _CustomTaskPane, so both name the same COM interface. It
    /// adds no members and exposes Delete through inheritance.
    /// </summary>
    [ComImport, Guid("000C033B-0000-0000-C000-000000000046")]
    public interface CustomTaskPane : _CustomTaskPane
    {
    }

    public interface CustomXMLNode
    {
    }

    public interface CustomXMLNodes
    {
    }

    /// <summary>
    /// CustomXMLPart reuses the _CustomXMLPart GUID, so event parameters typed by it reach AddNode,
    /// Load and the other inherited members.
    /// </summary>
    [ComImport, Guid("000CDB05-0000-0000-C000-000000000046")]
    public interface CustomXMLPart : _CustomXMLPart
    {
    }

    [ComImport, Guid("000CDB09-0000-0000-C000-000000000046")]
    public interface CustomXMLParts : _CustomXMLParts
    {
    }

    public interface CustomXMLSchema
    {
    }

    [ComImport, Guid("000CDB02-0000-0000-C000-000000000046")]
    public interface CustomXMLSchemaCollection : _CustomXMLSchemaCollection
    {
    }

    /// <summary>
    /// These enums have no named values. Any int can still be cast to them, and their default is
    /// zero.
    /// </summary>
    public enum MsoBarPosition
    {
    }

    public enum MsoBarProtection
    {
    }

    public enum MsoBarType
    {
    }

    public enum MsoCustomXMLNodeType
    {
        /// <summary>
        /// This is the only named value and is the default NodeType used by AddNode.
        /// </summary>
        msoCustomXMLNodeElement = 1
    }
}
