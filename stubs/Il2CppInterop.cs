// Stand-in for Il2CppInterop and the game's native IL2CPP runtime behind it, which no registry here serves.
// It holds only what src/ calls. Objects, strings and arrays live in unmanaged memory as IL2CPP lays them
// out (a header of two pointers, then the fields), so that the proxy's raw field access works; classes,
// fields and methods are runtime records that native code refers to by pointer, and il2cpp_runtime_invoke
// runs the game's methods (stubs/GameAssembly.cs) and hands their exceptions back as IL2CPP objects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Il2CppInterop.Runtime.Injection;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.Runtime;

namespace Il2CppInterop.Common.Attributes
{
    /// <summary>
    /// How many places in the game call the method; the stand-in keeps nothing of it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class CallerCountAttribute : Attribute
    {
        public CallerCountAttribute(int count)
        {
        }
    }

    /// <summary>
    /// Where the game's code refers to the method; the stand-in keeps nothing of it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class CachedScanResultsAttribute : Attribute
    {
        public int RefRangeStart;
        public int RefRangeEnd;
        public int XrefRangeStart;
        public int XrefRangeEnd;
        public long MetadataInitTokenRva;
        public long MetadataInitFlagRva;
    }
}

namespace Il2CppInterop.Runtime.InteropTypes
{
    /// <summary>
    /// A managed proxy of an object that lives in the IL2CPP runtime.
    /// </summary>
    public class Il2CppObjectBase
    {
        public Il2CppObjectBase(IntPtr pointer)
        {
            Pointer = pointer;
        }

        internal IntPtr Pointer { get; }
    }
}

namespace Il2CppInterop.Runtime.InteropTypes.Arrays
{
    /// <summary>
    /// A proxy of an IL2CPP array of values.
    /// </summary>
    public class Il2CppStructArray<T> : Il2CppObjectBase where T : unmanaged
    {
        public Il2CppStructArray(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace Il2CppSystem
{
    /// <summary>
    /// The proxy of System.Object in the game's runtime.
    /// </summary>
    public class Object : Il2CppObjectBase
    {
        public Object(IntPtr pointer) : base(pointer)
        {
        }
    }
}

namespace Il2CppInterop.Runtime.Runtime
{
    /// <summary>
    /// Hands out the proxy of a runtime object.
    /// </summary>
    public static class Il2CppObjectPool
    {
        public static T Get<T>(IntPtr ptr) where T : Il2CppObjectBase
        {
            return (T)Activator.CreateInstance(typeof(T), ptr);
        }
    }

    /// <summary>
    /// A record of the runtime (a class, a field or a method) that native code refers to by pointer.
    /// </summary>
    internal abstract class Il2CppRecord
    {
        protected Il2CppRecord()
        {
            Pointer = GCHandle.ToIntPtr(GCHandle.Alloc(this));
        }

        public IntPtr Pointer { get; }

        public static T At<T>(IntPtr pointer) where T : Il2CppRecord
        {
            return (T)GCHandle.FromIntPtr(pointer).Target;
        }
    }

    /// <summary>
    /// A class of the runtime: its name, the layout of its instances and its methods by metadata token.
    /// </summary>
    internal sealed class Il2CppClass(string assembly, string @namespace, string name) : Il2CppRecord
    {
        public string Assembly { get; } = assembly;
        public string Namespace { get; } = @namespace;
        public string Name { get; } = name;
        public int InstanceSize { get; private set; } = IL2CPP.HeaderSize;
        public Dictionary<string, Il2CppField> Fields { get; } = new();
        public Dictionary<int, Il2CppMethod> Methods { get; } = new();

        /// <summary>
        /// Lays out a field of the given size after the others, aligned to its size, and returns its offset.
        /// </summary>
        public int AddField(string fieldName, int size)
        {
            int offset = (InstanceSize + size - 1) / size * size;
            Fields[fieldName] = new Il2CppField(offset);
            InstanceSize = offset + size;
            return offset;
        }
    }

    /// <summary>
    /// A field of a class, at its offset in the object.
    /// </summary>
    internal sealed class Il2CppField(int offset) : Il2CppRecord
    {
        public int Offset { get; } = offset;
    }

    /// <summary>
    /// The compiled code of a method: the object it runs on (zero for a static method) and its arguments,
    /// each an object pointer. It returns an object pointer, zero for void.
    /// </summary>
    internal unsafe delegate IntPtr Il2CppMethodBody(IntPtr self, IntPtr* args);

    /// <summary>
    /// A method of a class; one that the stand-in never runs has no body.
    /// </summary>
    internal sealed class Il2CppMethod(string name, Il2CppMethodBody body) : Il2CppRecord
    {
        public string Name { get; } = name;
        public Il2CppMethodBody Body { get; } = body;
    }
}

namespace Il2CppInterop.Runtime
{
    /// <summary>
    /// The native class of each proxy type.
    /// </summary>
    public static class Il2CppClassPointerStore<T>
    {
        public static IntPtr NativeClassPtr;
    }

    /// <summary>
    /// An exception that a method in the game's runtime threw, raised on the managed side.
    /// </summary>
    public class Il2CppException : Exception
    {
        private Il2CppException(string message) : base(message)
        {
        }

        public static void RaiseExceptionIfNecessary(IntPtr returnedException)
        {
            if (returnedException != IntPtr.Zero)
                throw new Il2CppException(IL2CPP.Il2CppStringToManaged(IL2CPP.Field<IntPtr>(returnedException, IL2CPP.HeaderSize)));
        }
    }

    /// <summary>
    /// The entry points of the IL2CPP runtime.
    /// </summary>
    public static unsafe class IL2CPP
    {
        /// <summary>
        /// Every object starts with its class and its monitor.
        /// </summary>
        internal static readonly int HeaderSize = 2 * IntPtr.Size;

        // A string holds its length at HeaderSize and its UTF-16 characters after it; an array holds its
        // bounds and its length after the header and its items after those; a boxed value and an
        // exception hold their value and their message right after the header.
        private static readonly Il2CppClass StringClass = new("mscorlib.dll", "System", "String");
        private static readonly Il2CppClass Int32Class = new("mscorlib.dll", "System", "Int32");
        private static readonly Il2CppClass Int32ArrayClass = new("mscorlib.dll", "System", "Int32[]");
        private static readonly Il2CppClass ExceptionClass = new("mscorlib.dll", "System", "Exception");
        private static readonly int ArrayItemsOffset = HeaderSize + 2 * IntPtr.Size;

        private static readonly Il2CppClass[] Classes =
            [StringClass, Int32Class, Int32ArrayClass, ExceptionClass, GameAssembly.FastStringBuilder];

        public static IntPtr GetIl2CppClass(string assemblyName, string namespaze, string className)
        {
            var found = Classes.FirstOrDefault(c => c.Assembly == assemblyName && c.Namespace == namespaze && c.Name == className);
            return found?.Pointer ?? IntPtr.Zero;
        }

        /// <summary>
        /// The game's classes have no static constructor to run.
        /// </summary>
        public static void il2cpp_runtime_class_init(IntPtr klass)
        {
        }

        public static IntPtr GetIl2CppField(IntPtr clazz, string fieldName)
        {
            return Il2CppRecord.At<Il2CppClass>(clazz).Fields.GetValueOrDefault(fieldName)?.Pointer ?? IntPtr.Zero;
        }

        public static IntPtr GetIl2CppMethodByToken(IntPtr clazz, int token)
        {
            return Il2CppRecord.At<Il2CppClass>(clazz).Methods.GetValueOrDefault(token)?.Pointer ?? IntPtr.Zero;
        }

        public static uint il2cpp_field_get_offset(IntPtr field)
        {
            return (uint)Il2CppRecord.At<Il2CppField>(field).Offset;
        }

        public static IntPtr Il2CppObjectBaseToPtr(Il2CppObjectBase obj)
        {
            return obj?.Pointer ?? IntPtr.Zero;
        }

        public static IntPtr Il2CppObjectBaseToPtrNotNull(Il2CppObjectBase obj)
        {
            return obj?.Pointer ?? throw new NullReferenceException();
        }

        public static IntPtr il2cpp_object_new(IntPtr klass)
        {
            return NewObject(Il2CppRecord.At<Il2CppClass>(klass), 0);
        }

        public static IntPtr il2cpp_object_unbox(IntPtr obj)
        {
            return obj + HeaderSize;
        }

        /// <summary>
        /// The game's classes derive from none of each other, so a method is its own override.
        /// </summary>
        public static IntPtr il2cpp_object_get_virtual_method(IntPtr obj, IntPtr method)
        {
            return method;
        }

        public static void il2cpp_gc_wbarrier_set_field(IntPtr obj, IntPtr targetAddress, IntPtr value)
        {
            *(IntPtr*)targetAddress = value;
        }

        /// <summary>
        /// Runs a method; an exception that it throws comes back through <paramref name="exc"/>.
        /// </summary>
        public static IntPtr il2cpp_runtime_invoke(IntPtr method, IntPtr obj, void** param, ref IntPtr exc)
        {
            var called = Il2CppRecord.At<Il2CppMethod>(method);
            try
            {
                if (called.Body == null)
                    throw new MissingMethodException($"RTLTMPro.FastStringBuilder.{called.Name} has no body in this stand-in.");
                return called.Body(obj, (IntPtr*)param);
            }
            catch (Exception e)
            {
                exc = NewObject(ExceptionClass, IntPtr.Size);
                Field<IntPtr>(exc, HeaderSize) = ManagedStringToIl2Cpp($"{e.GetType().FullName}: {e.Message}");
                return IntPtr.Zero;
            }
        }

        public static IntPtr ManagedStringToIl2Cpp(string str)
        {
            if (str == null)
                return IntPtr.Zero;
            var result = NewObject(StringClass, sizeof(int) + 2 * str.Length);
            Field<int>(result, HeaderSize) = str.Length;
            str.AsSpan().CopyTo(new Span<char>((void*)(result + HeaderSize + sizeof(int)), str.Length));
            return result;
        }

        public static string Il2CppStringToManaged(IntPtr il2CppString)
        {
            if (il2CppString == IntPtr.Zero)
                return null;
            return new string((char*)(il2CppString + HeaderSize + sizeof(int)), 0, Field<int>(il2CppString, HeaderSize));
        }

        /// <summary>
        /// A field of an object, at its offset.
        /// </summary>
        internal static ref T Field<T>(IntPtr obj, int offset) where T : unmanaged
        {
            if (obj == IntPtr.Zero)
                throw new NullReferenceException();
            return ref *(T*)(obj + offset);
        }

        internal static IntPtr Box(int value)
        {
            var boxed = NewObject(Int32Class, sizeof(int));
            Field<int>(boxed, HeaderSize) = value;
            return boxed;
        }

        internal static IntPtr NewInt32Array(int length)
        {
            var array = NewObject(Int32ArrayClass, 2 * IntPtr.Size + length * sizeof(int));
            Field<nint>(array, HeaderSize + IntPtr.Size) = length;
            return array;
        }

        /// <summary>
        /// The items of an int array, bound by its length.
        /// </summary>
        internal static Span<int> Items(IntPtr array)
        {
            return new Span<int>((void*)(array + ArrayItemsOffset), (int)Field<nint>(array, HeaderSize + IntPtr.Size));
        }

        /// <summary>
        /// A zeroed object of a class, with room for the given size after the class's own fields.
        /// Objects are never collected: the stand-in has no garbage collector.
        /// </summary>
        private static IntPtr NewObject(Il2CppClass klass, int extraSize)
        {
            var obj = (IntPtr)NativeMemory.AllocZeroed((nuint)(klass.InstanceSize + extraSize));
            *(IntPtr*)obj = klass.Pointer;
            return obj;
        }
    }
}
