/*
 * Declares a hidden COM dual interface that extends IAccessible and redeclares its accessibility
 * members with explicit dispatch IDs. A client can call it either through the vtable or by
 * IDispatch using those IDs. Most members take an optional VARIANT naming the child element to
 * query. The object answers for that child and returns strings as BSTRs and roles or states as
 * VARIANTs. The methods share no state here; each call goes straight to the COM object with no
 * required order.
 */
namespace Office
{
    using System;
    using Accessibility;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because the interface is ComImport, the runtime maps its members to vtable slots in
    /// declaration order. Reordering or inserting members changes which native method each call
    /// reaches.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("000C0301-0000-0000-C000-000000000046")]
    public interface _IMsoOleAccDispObj : IAccessible
    {
        /// <summary>
        /// The name getter and set_accName share DispId -5003, so over IDispatch they act as the
        /// get and put halves of one property.
        /// </summary>
        [SpecialName, DispId(-5003), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_accName([In, MarshalAs(UnmanagedType.Struct), Optional] object varChild);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-5004), SpecialName, TypeLibFunc(TypeLibFuncFlags.FHidden)]
        string get_accValue([In, Optional, MarshalAs(UnmanagedType.Struct)] object varChild);
        [SpecialName, DispId(-5005), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_accDescription([Optional, In, MarshalAs(UnmanagedType.Struct)] object varChild);
        /// <summary>
        /// Role is returned as a VARIANT rather than a string, so callers must check the runtime
        /// type of the object they receive.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-5006), TypeLibFunc(TypeLibFuncFlags.FHidden), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_accRole([Optional, In, MarshalAs(UnmanagedType.Struct)] object varChild);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(-5007)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_accState([Optional, In, MarshalAs(UnmanagedType.Struct)] object varChild);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-5008)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_accHelp([Optional, In, MarshalAs(UnmanagedType.Struct)] object varChild);
        /// <summary>
        /// The return value is the help topic, while the help file path comes back separately
        /// through the out BSTR.
        /// </summary>
        [SpecialName, TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(-5009)]
        int get_accHelpTopic([MarshalAs(UnmanagedType.BStr)] out string pszHelpFile, [Optional, In, MarshalAs(UnmanagedType.Struct)] object varChild);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(-5010)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_accKeyboardShortcut([Optional, In, MarshalAs(UnmanagedType.Struct)] object varChild);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-5013), SpecialName, TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_accDefaultAction([Optional, In, MarshalAs(UnmanagedType.Struct)] object varChild);
        /// <summary>
        /// The flagsSelect bits pass through unchanged to the COM object; this interface does not
        /// check them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-5014), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void accSelect([In] int flagsSelect, [Optional, In, MarshalAs(UnmanagedType.Struct)] object varChild);
        /// <summary>
        /// All four bounds come back as out parameters rather than as a single structure, so
        /// callers read each one separately.
        /// </summary>
        [DispId(-5015), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        void accLocation(out int pxLeft, out int pyTop, out int pcxWidth, out int pcyHeight, [Optional, In, MarshalAs(UnmanagedType.Struct)] object varChild);
        /// <summary>
        /// The optional VARIANT is named varStart because it marks where navigation begins rather
        /// than the element being queried.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-5016), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object accNavigate([In] int navDir, [In, Optional, MarshalAs(UnmanagedType.Struct)] object varStart);
        /// <summary>
        /// The hit element comes back as a VARIANT, because the result may be a child identifier or
        /// an object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-5017), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object accHitTest([In] int xLeft, [In] int yTop);
        [DispId(-5018), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        void accDoDefaultAction([Optional, In, MarshalAs(UnmanagedType.Struct)] object varChild);
        [SpecialName, DispId(-5003), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        void set_accName([Optional, In, MarshalAs(UnmanagedType.Struct)] object varChild, [In, MarshalAs(UnmanagedType.BStr)] string pszName);
        /// <summary>
        /// Shares DispId -5004 with get_accValue, forming a get/put pair under that dispatch ID.
        /// </summary>
        [DispId(-5004), SpecialName, TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        void set_accValue([In, Optional, MarshalAs(UnmanagedType.Struct)] object varChild, [In, MarshalAs(UnmanagedType.BStr)] string pszValue);
    }
}
