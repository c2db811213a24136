/*
 * Declares the managed view of a COM command bar object, so .NET code can drive it through either
 * its vtable or IDispatch. The runtime supplies the implementation: every member is InternalCall,
 * and each call is forwarded to the underlying COM object with arguments converted according to
 * the MarshalAs attributes. The first block repeats the accessibility members of
 * _IMsoOleAccDispObj, mostly hidden. The block after it holds the bar's own state (position, size,
 * visibility, protection), its Controls collection, and actions such as FindControl, Reset,
 * ShowPopup and Delete.
 */
namespace Office
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;

    /// <summary>
    /// The Guid is the interface IID used in QueryInterface, and ComImport tells the runtime that
    /// no managed class implements this type. An instance is obtained by casting a COM object that
    /// the runtime has wrapped.
    /// </summary>
    [Guid("000C0304-0000-0000-C000-000000000046")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface CommandBar : _IMsoOleAccDispObj
    {
        /// <summary>
        /// DispIds -5000 through -5018 are the standard IAccessible dispatch ids, and late-bound
        /// callers find these members by them. FHidden only hides the member in type browsers; the
        /// member can still be called.
        /// </summary>
        [DispId(-5000)]
        object accParent { [DispId(-5000), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(-5001)]
        int accChildCount { [DispId(-5001), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// IndexerName makes the indexer's metadata name accChild instead of the default Item,
        /// which matches the accessibility member name. The VARIANT argument selects a child, and
        /// the result comes back as an IDispatch.
        /// </summary>
        [IndexerName("accChild")]
        [DispId(-5002)]
        object this[[In, MarshalAs(UnmanagedType.Struct)] object varChild] { [DispId(-5002), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// SpecialName marks this as a property accessor. Because it takes a parameter, C# exposes
        /// it as an ordinary method. An omitted optional VARIANT arrives at the COM side as a
        /// missing argument, which by the IAccessible convention stands for the object itself, not
        /// a child.
        /// </summary>
        [DispId(-5003)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string get_accName([Optional, MarshalAs(UnmanagedType.Struct), In] object varChild);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(-5004)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_accValue([MarshalAs(UnmanagedType.Struct), Optional, In] object varChild);
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(-5005)]
        string get_accDescription([MarshalAs(UnmanagedType.Struct), Optional, In] object varChild);
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(-5006)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_accRole([MarshalAs(UnmanagedType.Struct), Optional, In] object varChild);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(-5007)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_accState([Optional, MarshalAs(UnmanagedType.Struct), In] object varChild);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(-5008)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_accHelp([Optional, MarshalAs(UnmanagedType.Struct), In] object varChild);
        /// <summary>
        /// The help topic id is the return value, and the help file path comes back through the out
        /// BSTR. Both are filled in one call.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(-5009)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        int get_accHelpTopic([MarshalAs(UnmanagedType.BStr)] out string pszHelpFile, [Optional, MarshalAs(UnmanagedType.Struct), In] object varChild);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(-5010)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        string get_accKeyboardShortcut([Optional, MarshalAs(UnmanagedType.Struct), In] object varChild);
        /// <summary>
        /// accFocus and accSelection return VARIANTs, so the result may be an object, a child id or
        /// empty. Callers need to check its type.
        /// </summary>
        [DispId(-5011)]
        object accFocus { [MethodImpl(MethodImplOptions.InternalCall), DispId(-5011), TypeLibFunc(TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.Struct)] get; }

        [DispId(-5012)]
        object accSelection { [DispId(-5012), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-5013)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        string get_accDefaultAction([Optional, MarshalAs(UnmanagedType.Struct), In] object varChild);
        /// <summary>
        /// flagsSelect is passed through unchanged as a bit set. This interface does not check it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(-5014)]
        void accSelect([In] int flagsSelect, [Optional, In, MarshalAs(UnmanagedType.Struct)] object varChild);
        /// <summary>
        /// accLocation returns the left, top, width and height through four out ints instead of a
        /// struct, so the caller receives all four from one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(-5015)]
        void accLocation(out int pxLeft, out int pyTop, out int pcxWidth, out int pcyHeight, [MarshalAs(UnmanagedType.Struct), Optional, In] object varChild);
        /// <summary>
        /// navDir selects the direction, and varStart names the starting element. The VARIANT
        /// result may hold an object or a child id.
        /// </summary>
        [DispId(-5016)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        object accNavigate([In] int navDir, [Optional, MarshalAs(UnmanagedType.Struct), In] object varStart);
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-5017)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object accHitTest([In] int xLeft, [In] int yTop);
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-5018)]
        void accDoDefaultAction([MarshalAs(UnmanagedType.Struct), Optional, In] object varChild);
        /// <summary>
        /// The setters sit after every other accessibility member even though each shares its
        /// getter's DispId (-5003, -5004). This matches slot order, so moving a setter next to its
        /// getter would shift the vtable.
        /// </summary>
        [DispId(-5003)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_accName([MarshalAs(UnmanagedType.Struct), In, Optional] object varChild, [In, MarshalAs(UnmanagedType.BStr)] string pszName);
        [SpecialName]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(-5004)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_accValue([MarshalAs(UnmanagedType.Struct), In, Optional] object varChild, [MarshalAs(UnmanagedType.BStr), In] string pszValue);

        /// <summary>
        /// Application is returned as a bare IDispatch, so its members are reached late-bound or by
        /// casting to an interface the caller knows.
        /// </summary>
        [DispId(0x60030000)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x60030001)]
        int Creator { [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60040000)]
        bool BuiltIn { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040000)] get; }

        /// <summary>
        /// Here both accessors are declared on one C# property under a single DispId, so the
        /// runtime places the getter slot immediately before the setter slot. Strings cross the
        /// boundary as BSTRs.
        /// </summary>
        [DispId(0x60040001)]
        string Context { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040001)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040001)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Controls is marshaled as an interface pointer of type CommandBarControls, so callers get
        /// a typed collection rather than an IDispatch.
        /// </summary>
        [DispId(0x60040003)]
        CommandBarControls Controls { [DispId(0x60040003), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x60040004)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        [DispId(0x60040005)]
        bool Enabled { [DispId(0x60040005), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040005)] [param: In] set; }

        /// <summary>
        /// All five filters are optional VARIANTs, so any subset can be supplied. An omitted filter
        /// is passed as missing, and the COM side decides what that means.
        /// </summary>
        [DispId(0x60040007)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        CommandBarControl FindControl([Optional, MarshalAs(UnmanagedType.Struct), In] object Type, [MarshalAs(UnmanagedType.Struct), Optional, In] object Id, [Optional, MarshalAs(UnmanagedType.Struct), In] object Tag, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Visible, [MarshalAs(UnmanagedType.Struct), In, Optional] object Recursive);
        [DispId(0x60040008)]
        int Height { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040008)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040008)] [param: In] set; }

        [DispId(0x6004000a)]
        int Index { [DispId(0x6004000a), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x6004000b)]
        int InstanceId { [DispId(0x6004000b), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x6004000c)]
        int Left { [DispId(0x6004000c), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004000c)] [param: In] set; }

        [DispId(0x6004000e)]
        string Name { [DispId(0x6004000e), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004000e)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x60040010)]
        string NameLocal { [DispId(0x60040010), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60040010), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x60040012)]
        object Parent { [DispId(0x60040012), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Position and Protection use MsoBarPosition and MsoBarProtection, which marshal as their
        /// integer values.
        /// </summary>
        [DispId(0x60040013)]
        MsoBarPosition Position { [DispId(0x60040013), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60040013), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x60040015)]
        int RowIndex { [DispId(0x60040015), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040015)] [param: In] set; }

        [DispId(0x60040017)]
        MsoBarProtection Protection { [DispId(0x60040017), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60040017), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60040019)]
        void Reset();
        /// <summary>
        /// ShowPopup takes x and y as optional VARIANTs, so either coordinate can be left out and
        /// passed as missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6004001a)]
        void ShowPopup([Optional, MarshalAs(UnmanagedType.Struct), In] object x, [Optional, MarshalAs(UnmanagedType.Struct), In] object y);
        [DispId(0x6004001b)]
        int Top { [DispId(0x6004001b), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x6004001b), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x6004001d)]
        MsoBarType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004001d)] get; }

        [DispId(0x6004001e)]
        bool Visible { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004001e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004001e)] [param: In] set; }

        [DispId(0x60040020)]
        int Width { [DispId(0x60040020), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x60040020), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x60040022)]
        bool AdaptiveMenu { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040022)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040022)] [param: In] set; }

        [DispId(0x60040024)]
        int Id { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040024), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; }

        /// <summary>
        /// InstanceIdPtr is returned as a VARIANT rather than an int like InstanceId, so its
        /// runtime type depends on what the COM side puts in it.
        /// </summary>
        [DispId(0x60040025)]
        object InstanceIdPtr { [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040025)] [return: MarshalAs(UnmanagedType.Struct)] get; }
    }
}
