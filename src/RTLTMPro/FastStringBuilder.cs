/*
 * Gives managed code access to a FastStringBuilder object that lives in the IL2CPP runtime. The
 * static constructor looks up the native class, its three fields and its method handles once. Each
 * method wrapper then puts its arguments into a pointer array and calls il2cpp_runtime_invoke with
 * the matching handle. It rethrows any native exception on the managed side and converts the
 * result back, strings through Il2CppStringToManaged and objects through Il2CppObjectPool. The
 * length, array and capacity properties run no native code: they read or write the object's memory
 * at field offsets.
 */
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Runtime;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.Injection;
using Il2CppInterop.Runtime.InteropTypes.Arrays;

namespace RTLTMPro
{
    /// <summary>
    /// The managed instance holds only a pointer, so all character state lives in the native
    /// object, and every wrapper for the same pointer sees the same contents.
    /// </summary>
    public class FastStringBuilder : Il2CppSystem.Object
    {
        /// <summary>
        /// Runs once, before the type is first used. The class pointer is stored first because
        /// every field and method lookup below takes it as input. il2cpp_runtime_class_init then
        /// runs the native class's static initialization before any wrapper can call into it.
        /// </summary>
        static FastStringBuilder()
        {
            Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr = IL2CPP.GetIl2CppClass("RTLTMPro.dll", "RTLTMPro", "FastStringBuilder");
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr);
            // Fields are looked up by name; the property accessors below read each field's offset
            // from these handles on every access.
            FastStringBuilder.NativeFieldInfoPtr_length = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, "length");
            FastStringBuilder.NativeFieldInfoPtr_array = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, "array");
            FastStringBuilder.NativeFieldInfoPtr_capacity = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, "capacity");
            // Methods are looked up by metadata token rather than by name, so overloads with the
            // same name, such as the two SetValue forms, each get their own handle.
            FastStringBuilder.NativeMethodInfoPtr_get_Length_Public_get_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663307);
            FastStringBuilder.NativeMethodInfoPtr_set_Length_Public_set_Void_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663308);
            FastStringBuilder.NativeMethodInfoPtr__ctor_Public_Void_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663309);
            FastStringBuilder.NativeMethodInfoPtr__ctor_Public_Void_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663310);
            FastStringBuilder.NativeMethodInfoPtr__ctor_Public_Void_String_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663311);
            FastStringBuilder.NativeMethodInfoPtr_op_Implicit_Public_Static_String_FastStringBuilder_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663312);
            FastStringBuilder.NativeMethodInfoPtr_op_Implicit_Public_Static_FastStringBuilder_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663313);
            FastStringBuilder.NativeMethodInfoPtr_Get_Public_Int32_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663314);
            FastStringBuilder.NativeMethodInfoPtr_Set_Public_Void_Int32_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663315);
            FastStringBuilder.NativeMethodInfoPtr_SetValue_Public_Void_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663316);
            FastStringBuilder.NativeMethodInfoPtr_SetValue_Public_Void_FastStringBuilder_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663317);
            FastStringBuilder.NativeMethodInfoPtr_Append_Public_Void_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663318);
            FastStringBuilder.NativeMethodInfoPtr_Append_Public_Void_Char_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663319);
            FastStringBuilder.NativeMethodInfoPtr_Insert_Public_Void_Int32_FastStringBuilder_Int32_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663320);
            FastStringBuilder.NativeMethodInfoPtr_Insert_Public_Void_Int32_FastStringBuilder_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663321);
            FastStringBuilder.NativeMethodInfoPtr_Insert_Public_Void_Int32_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663322);
            FastStringBuilder.NativeMethodInfoPtr_RemoveAll_Public_Void_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663323);
            FastStringBuilder.NativeMethodInfoPtr_Remove_Public_Void_Int32_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663324);
            FastStringBuilder.NativeMethodInfoPtr_Reverse_Public_Void_Int32_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663325);
            FastStringBuilder.NativeMethodInfoPtr_Reverse_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663326);
            FastStringBuilder.NativeMethodInfoPtr_Substring_Public_Void_FastStringBuilder_Int32_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663327);
            FastStringBuilder.NativeMethodInfoPtr_ToString_Public_Virtual_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663328);
            FastStringBuilder.NativeMethodInfoPtr_ToDebugString_Public_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663329);
            FastStringBuilder.NativeMethodInfoPtr_Replace_Public_Void_Int32_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663330);
            FastStringBuilder.NativeMethodInfoPtr_Replace_Public_Void_FastStringBuilder_FastStringBuilder_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663331);
            FastStringBuilder.NativeMethodInfoPtr_Clear_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663332);
            FastStringBuilder.NativeMethodInfoPtr_EnsureCapacity_Private_Void_Int32_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663333);
            FastStringBuilder.NativeMethodInfoPtr_Copy_Private_Static_Void_Il2CppStructArray_1_Int32_Il2CppStructArray_1_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr, 100663334);
        }

        /// <summary>
        /// Whether RTLSupport.RTLFixer keeps digits in their own order, as left-to-right text.
        /// </summary>
        public static bool preserveNumbers;

        /// <summary>
        /// Calls the native getter, unlike the lowercase length property below, which reads the
        /// field directly without running any native method.
        /// </summary>
        public unsafe int Length
        {
            [CallerCount(5)]
            [CachedScanResults(RefRangeStart = 211446, RefRangeEnd = 211451, XrefRangeStart = 211446, XrefRangeEnd = 211451, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
            get
            {
                // The result is discarded; the call is kept only for its check on this wrapper,
                // and the invoke below repeats it.
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr intPtr = default(IntPtr);
                IntPtr* value = null;
                // A null argument array is passed because the getter takes no parameters; intPtr
                // receives a pointer to any exception the native code throws.
                IntPtr intPtr2 = IL2CPP.il2cpp_runtime_invoke(FastStringBuilder.NativeMethodInfoPtr_get_Length_Public_get_Int32_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)value, ref intPtr);
                Il2CppException.RaiseExceptionIfNecessary(intPtr);
                // il2cpp_runtime_invoke returns value-type results boxed, so the int is read
                // through the unboxed data pointer; a native length of 7 arrives as a boxed object
                // whose payload holds 7.
                return *(int*)(void*)IL2CPP.il2cpp_object_unbox(intPtr2);
            }
        }

        /// <summary>
        /// Chains to the pointer constructor with a freshly allocated native object, then runs the
        /// native string constructor on it. The allocation must come first because the native
        /// constructor needs that object as its target.
        /// </summary>
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 2428117, XrefRangeEnd = 2428120, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe FastStringBuilder(string text) : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<FastStringBuilder>.NativeClassPtr))
        {
            IntPtr intPtr = default(IntPtr);
            // A single slot for the one argument; reference-type arguments go into the array as
            // the object pointer itself.
            IntPtr* value = stackalloc IntPtr[1];
            *value = IL2CPP.ManagedStringToIl2Cpp(text);
            IL2CPP.il2cpp_runtime_invoke(FastStringBuilder.NativeMethodInfoPtr__ctor_Public_Void_String_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)value, ref intPtr);
            // A non-zero intPtr means the native constructor threw, and this rethrows it as a
            // managed exception.
            Il2CppException.RaiseExceptionIfNecessary(intPtr);
        }

        /// <summary>
        /// A static operator, so IntPtr.Zero is passed as the instance.
        /// </summary>
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 2428122, XrefRangeEnd = 2428123, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe static implicit operator string(FastStringBuilder x)
        {
            IntPtr intPtr = default(IntPtr);
            IntPtr* value = stackalloc IntPtr[1];
            *value = IL2CPP.Il2CppObjectBaseToPtr(x);
            IntPtr intPtr2 = IL2CPP.il2cpp_runtime_invoke(FastStringBuilder.NativeMethodInfoPtr_op_Implicit_Public_Static_String_FastStringBuilder_0, IntPtr.Zero, (void**)value, ref intPtr);
            Il2CppException.RaiseExceptionIfNecessary(intPtr);
            // The native string result is copied into a new managed string.
            return IL2CPP.Il2CppStringToManaged(intPtr2);
        }

        /// <summary>
        /// Converts text into a native string, calls the static native operator, and wraps the
        /// resulting object.
        /// </summary>
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 2428123, XrefRangeEnd = 2428128, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe static implicit operator FastStringBuilder(string x)
        {
            IntPtr intPtr = default(IntPtr);
            IntPtr* value = stackalloc IntPtr[1];
            *value = IL2CPP.ManagedStringToIl2Cpp(x);
            IntPtr intPtr2 = IL2CPP.il2cpp_runtime_invoke(FastStringBuilder.NativeMethodInfoPtr_op_Implicit_Public_Static_FastStringBuilder_String_0, IntPtr.Zero, (void**)value, ref intPtr);
            Il2CppException.RaiseExceptionIfNecessary(intPtr);
            // A zero result maps to null. Otherwise Il2CppObjectPool returns a wrapper for that
            // pointer, reusing one it already holds where it can.
            return (intPtr2 == IntPtr.Zero) ? null : Il2CppObjectPool.Get<FastStringBuilder>(intPtr2);
        }

        /// <summary>
        /// text is first converted into a native string, so the native method works on that native
        /// copy and never on the managed string.
        /// </summary>
        [CallerCount(4)]
        [CachedScanResults(RefRangeStart = 2428134, RefRangeEnd = 2428138, XrefRangeStart = 2428128, XrefRangeEnd = 2428134, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe void SetValue(string text)
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr intPtr = default(IntPtr);
            IntPtr* value = stackalloc IntPtr[1];
            *value = IL2CPP.ManagedStringToIl2Cpp(text);
            IL2CPP.il2cpp_runtime_invoke(FastStringBuilder.NativeMethodInfoPtr_SetValue_Public_Void_String_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)value, ref intPtr);
            Il2CppException.RaiseExceptionIfNecessary(intPtr);
        }

        /// <summary>
        /// other is passed by its native pointer, so the native method works on the same object the
        /// other wrapper refers to; a null other arrives as a zero pointer.
        /// </summary>
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 2428138, XrefRangeEnd = 2428140, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe void SetValue(FastStringBuilder other)
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr intPtr = default(IntPtr);
            IntPtr* value = stackalloc IntPtr[1];
            *value = IL2CPP.Il2CppObjectBaseToPtr(other);
            IL2CPP.il2cpp_runtime_invoke(FastStringBuilder.NativeMethodInfoPtr_SetValue_Public_Void_FastStringBuilder_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)value, ref intPtr);
            Il2CppException.RaiseExceptionIfNecessary(intPtr);
        }

        /// <summary>
        /// The parameterless overload, so a null argument array is passed.
        /// </summary>
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 2428152, XrefRangeEnd = 2428153, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe void Reverse()
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr intPtr = default(IntPtr);
            IntPtr* value = null;
            IL2CPP.il2cpp_runtime_invoke(FastStringBuilder.NativeMethodInfoPtr_Reverse_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)value, ref intPtr);
            Il2CppException.RaiseExceptionIfNecessary(intPtr);
        }

        /// <summary>
        /// Unlike the other wrappers, this one resolves its handle against the object's runtime
        /// class through il2cpp_object_get_virtual_method. A native override in a derived class is
        /// therefore the one invoked.
        /// </summary>
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 2428154, XrefRangeEnd = 2428166, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public override unsafe string ToString()
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr intPtr = default(IntPtr);
            IntPtr* value = null;
            IntPtr intPtr2 = IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), FastStringBuilder.NativeMethodInfoPtr_ToString_Public_Virtual_String_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)value, ref intPtr);
            Il2CppException.RaiseExceptionIfNecessary(intPtr);
            // The native string result is copied into a managed string, so later changes to the
            // builder do not affect the returned value.
            return IL2CPP.Il2CppStringToManaged(intPtr2);
        }

        /// <summary>
        /// A non-virtual call with no arguments; the native string it returns is copied into a
        /// managed string.
        /// </summary>
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 2428166, XrefRangeEnd = 2428184, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe string ToDebugString()
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr intPtr = default(IntPtr);
            IntPtr* value = null;
            IntPtr intPtr2 = IL2CPP.il2cpp_runtime_invoke(FastStringBuilder.NativeMethodInfoPtr_ToDebugString_Public_String_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)value, ref intPtr);
            Il2CppException.RaiseExceptionIfNecessary(intPtr);
            return IL2CPP.Il2CppStringToManaged(intPtr2);
        }

        /// <summary>
        /// Both builders go into a two-slot array in parameter order, oldStr at index 0 and newStr
        /// at index 1, matching the native signature; swapping the slots would swap their roles.
        /// </summary>
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 2428184, XrefRangeEnd = 2428186, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe void Replace(FastStringBuilder oldStr, FastStringBuilder newStr)
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr intPtr = default(IntPtr);
            IntPtr* ptr = stackalloc IntPtr[2];
            *ptr = IL2CPP.Il2CppObjectBaseToPtr(oldStr);
            ptr[1] = IL2CPP.Il2CppObjectBaseToPtr(newStr);
            IL2CPP.il2cpp_runtime_invoke(FastStringBuilder.NativeMethodInfoPtr_Replace_Public_Void_FastStringBuilder_FastStringBuilder_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)ptr, ref intPtr);
            Il2CppException.RaiseExceptionIfNecessary(intPtr);
        }

        /// <summary>
        /// Acts on the native object, so every wrapper for the same pointer sees the cleared state
        /// afterwards.
        /// </summary>
        [CallerCount(0)]
        public unsafe void Clear()
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr intPtr = default(IntPtr);
            IntPtr* value = null;
            IL2CPP.il2cpp_runtime_invoke(FastStringBuilder.NativeMethodInfoPtr_Clear_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)value, ref intPtr);
            Il2CppException.RaiseExceptionIfNecessary(intPtr);
        }

        /// <summary>
        /// A static method, so IntPtr.Zero is passed as the instance. src and dst go into slots 0
        /// and 1 in that order, and a null array arrives as a zero pointer.
        /// </summary>
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 2428200, XrefRangeEnd = 2428201, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe static void Copy(Il2CppStructArray<int> src, Il2CppStructArray<int> dst)
        {
            IntPtr intPtr = default(IntPtr);
            IntPtr* ptr = stackalloc IntPtr[2];
            *ptr = IL2CPP.Il2CppObjectBaseToPtr(src);
            ptr[1] = IL2CPP.Il2CppObjectBaseToPtr(dst);
            IL2CPP.il2cpp_runtime_invoke(FastStringBuilder.NativeMethodInfoPtr_Copy_Private_Static_Void_Il2CppStructArray_1_Int32_Il2CppStructArray_1_Int32_0, IntPtr.Zero, (void**)ptr, ref intPtr);
            Il2CppException.RaiseExceptionIfNecessary(intPtr);
        }

        /// <summary>
        /// Wraps an existing native object without running any native constructor; the string
        /// constructor above goes through it after allocating.
        /// </summary>
        public FastStringBuilder(IntPtr pointer) : base(pointer)
        {
        }

        /// <summary>
        /// Reads and writes the native field in place, bypassing the native Length getter; a
        /// written value is stored as given, and nothing updates array or capacity with it.
        /// </summary>
        public unsafe int length
        {
            get
            {
                // The field's offset is added to the object's address; with an object at address A
                // and an offset of 16, the int is read from A + 16.
                return *(int*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + IL2CPP.il2cpp_field_get_offset(FastStringBuilder.NativeFieldInfoPtr_length));
            }
            set
            {
                *(int*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + IL2CPP.il2cpp_field_get_offset(FastStringBuilder.NativeFieldInfoPtr_length)) = value;
            }
        }

        /// <summary>
        /// Exposes the native int array the builder keeps as a field, reached by the same offset
        /// arithmetic as the int fields.
        /// </summary>
        public unsafe Il2CppStructArray<int> array
        {
            get
            {
                IntPtr ptr = *(IntPtr*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + IL2CPP.il2cpp_field_get_offset(FastStringBuilder.NativeFieldInfoPtr_array));
                // A zero field gives null; otherwise the pool gives a wrapper over the native
                // array, so element writes through it change the builder's own storage.
                return (ptr == IntPtr.Zero) ? null : Il2CppObjectPool.Get<Il2CppStructArray<int>>(ptr);
            }
            set
            {
                IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                // A reference field must be written through il2cpp_gc_wbarrier_set_field rather
                // than a raw store, so that the garbage collector records the new reference; the
                // int fields need no barrier. A null value stores a zero pointer.
                IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, (IntPtr)((byte*)intPtr + IL2CPP.il2cpp_field_get_offset(FastStringBuilder.NativeFieldInfoPtr_array)), IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }

        /// <summary>
        /// Uses the same direct field access as length; writing it only changes the stored number
        /// and reallocates nothing.
        /// </summary>
        public unsafe int capacity
        {
            get
            {
                return *(int*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + IL2CPP.il2cpp_field_get_offset(FastStringBuilder.NativeFieldInfoPtr_capacity));
            }
            set
            {
                *(int*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + IL2CPP.il2cpp_field_get_offset(FastStringBuilder.NativeFieldInfoPtr_capacity)) = value;
            }
        }

        /// <summary>
        /// Field handles set once by the static constructor; their offsets locate length, array and
        /// capacity inside the native object.
        /// </summary>
        private static readonly IntPtr NativeFieldInfoPtr_length;
        private static readonly IntPtr NativeFieldInfoPtr_array;
        private static readonly IntPtr NativeFieldInfoPtr_capacity;
        /// <summary>
        /// Method handles, also set only in the static constructor; each wrapper passes its own
        /// handle to il2cpp_runtime_invoke, and each name spells out the native method's
        /// visibility, return type and parameter types.
        /// </summary>
        private static readonly IntPtr NativeMethodInfoPtr_get_Length_Public_get_Int32_0;
        private static readonly IntPtr NativeMethodInfoPtr_set_Length_Public_set_Void_Int32_0;
        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_Int32_0;
        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_String_0;
        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_String_Int32_0;
        private static readonly IntPtr NativeMethodInfoPtr_op_Implicit_Public_Static_String_FastStringBuilder_0;
        private static readonly IntPtr NativeMethodInfoPtr_op_Implicit_Public_Static_FastStringBuilder_String_0;
        private static readonly IntPtr NativeMethodInfoPtr_Get_Public_Int32_Int32_0;
        private static readonly IntPtr NativeMethodInfoPtr_Set_Public_Void_Int32_Int32_0;
        private static readonly IntPtr NativeMethodInfoPtr_SetValue_Public_Void_String_0;
        private static readonly IntPtr NativeMethodInfoPtr_SetValue_Public_Void_FastStringBuilder_0;
        private static readonly IntPtr NativeMethodInfoPtr_Append_Public_Void_Int32_0;
        private static readonly IntPtr NativeMethodInfoPtr_Append_Public_Void_Char_0;
        private static readonly IntPtr NativeMethodInfoPtr_Insert_Public_Void_Int32_FastStringBuilder_Int32_Int32_0;
        private static readonly IntPtr NativeMethodInfoPtr_Insert_Public_Void_Int32_FastStringBuilder_0;
        private static readonly IntPtr NativeMethodInfoPtr_Insert_Public_Void_Int32_Int32_0;
        private static readonly IntPtr NativeMethodInfoPtr_RemoveAll_Public_Void_Int32_0;
        private static readonly IntPtr NativeMethodInfoPtr_Remove_Public_Void_Int32_Int32_0;
        private static readonly IntPtr NativeMethodInfoPtr_Reverse_Public_Void_Int32_Int32_0;
        private static readonly IntPtr NativeMethodInfoPtr_Reverse_Public_Void_0;
        private static readonly IntPtr NativeMethodInfoPtr_Substring_Public_Void_FastStringBuilder_Int32_Int32_0;
        private static readonly IntPtr NativeMethodInfoPtr_ToString_Public_Virtual_String_0;
        private static readonly IntPtr NativeMethodInfoPtr_ToDebugString_Public_String_0;
        private static readonly IntPtr NativeMethodInfoPtr_Replace_Public_Void_Int32_Int32_0;
        private static readonly IntPtr NativeMethodInfoPtr_Replace_Public_Void_FastStringBuilder_FastStringBuilder_0;
        private static readonly IntPtr NativeMethodInfoPtr_Clear_Public_Void_0;
        private static readonly IntPtr NativeMethodInfoPtr_EnsureCapacity_Private_Void_Int32_Boolean_0;
        private static readonly IntPtr NativeMethodInfoPtr_Copy_Private_Static_Void_Il2CppStructArray_1_Int32_Il2CppStructArray_1_Int32_0;
    }
}
