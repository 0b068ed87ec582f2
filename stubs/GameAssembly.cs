// Stand-in for the game's compiled RTLTMPro.dll as its IL2CPP runtime holds it: the class
// RTLTMPro.FastStringBuilder, its fields, every method token that the proxy in src/ resolves, and bodies
// for the methods that the proxy invokes. The text is kept as code points in the object's own fields:
// `array` an int array, `length` the count in use and `capacity` the array's size.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Il2CppInterop.Runtime.Runtime;

namespace Il2CppInterop.Runtime.Injection;

/// <summary>
/// Puts the game's class RTLTMPro.FastStringBuilder into the runtime.
/// </summary>
internal static unsafe class GameAssembly
{
    public static readonly Il2CppClass FastStringBuilder = new("RTLTMPro.dll", "RTLTMPro", "FastStringBuilder");
    private static readonly int LengthOffset = FastStringBuilder.AddField("length", sizeof(int));
    private static readonly int ArrayOffset = FastStringBuilder.AddField("array", IntPtr.Size);
    private static readonly int CapacityOffset = FastStringBuilder.AddField("capacity", sizeof(int));

    static GameAssembly()
    {
        AddMethod(100663307, "get_Length", (self, args) => IL2CPP.Box(IL2CPP.Field<int>(self, LengthOffset)));
        AddMethod(100663308, "set_Length", null);
        AddMethod(100663309, ".ctor(int)", null);
        AddMethod(100663310, ".ctor(string)", (self, args) => Store(self, CodePoints(args[0])));
        AddMethod(100663311, ".ctor(string, int)", null);
        AddMethod(100663312, "op_Implicit(FastStringBuilder)", (self, args) => IL2CPP.ManagedStringToIl2Cpp(Text(args[0])));
        AddMethod(100663313, "op_Implicit(string)", (self, args) => Store(IL2CPP.il2cpp_object_new(FastStringBuilder.Pointer), CodePoints(args[0])));
        AddMethod(100663314, "Get", null);
        AddMethod(100663315, "Set", null);
        AddMethod(100663316, "SetValue(string)", (self, args) => Store(self, CodePoints(args[0])));
        AddMethod(100663317, "SetValue(FastStringBuilder)", (self, args) => Store(self, CodePointsOf(args[0])));
        AddMethod(100663318, "Append(int)", null);
        AddMethod(100663319, "Append(char)", null);
        AddMethod(100663320, "Insert(int, FastStringBuilder, int, int)", null);
        AddMethod(100663321, "Insert(int, FastStringBuilder)", null);
        AddMethod(100663322, "Insert(int, int)", null);
        AddMethod(100663323, "RemoveAll", null);
        AddMethod(100663324, "Remove", null);
        AddMethod(100663325, "Reverse(int, int)", null);
        AddMethod(100663326, "Reverse()", Reverse);
        AddMethod(100663327, "Substring", null);
        AddMethod(100663328, "ToString", (self, args) => IL2CPP.ManagedStringToIl2Cpp(Text(self)));
        AddMethod(100663329, "ToDebugString", (self, args) => IL2CPP.ManagedStringToIl2Cpp(string.Join(" ", CodePointsOf(self).ToArray().Select(c => c.ToString("X4")))));
        AddMethod(100663330, "Replace(int, int)", null);
        AddMethod(100663331, "Replace(FastStringBuilder, FastStringBuilder)", Replace);
        AddMethod(100663332, "Clear", Clear);
        AddMethod(100663333, "EnsureCapacity", null);
        AddMethod(100663334, "Copy(int[], int[])", Copy);
    }

    private static void AddMethod(int token, string name, Il2CppMethodBody body)
    {
        FastStringBuilder.Methods[token] = new Il2CppMethod(name, body);
    }

    /// <summary>
    /// The code points in use of a builder.
    /// </summary>
    private static Span<int> CodePointsOf(IntPtr builder)
    {
        return IL2CPP.Items(IL2CPP.Field<IntPtr>(builder, ArrayOffset))[..IL2CPP.Field<int>(builder, LengthOffset)];
    }

    private static int[] CodePoints(IntPtr il2CppString)
    {
        return IL2CPP.Il2CppStringToManaged(il2CppString).EnumerateRunes().Select(rune => rune.Value).ToArray();
    }

    private static string Text(IntPtr builder)
    {
        var text = new StringBuilder();
        foreach (int codePoint in CodePointsOf(builder))
            text.Append(char.ConvertFromUtf32(codePoint));
        return text.ToString();
    }

    /// <summary>
    /// Makes the code points the builder's value, in a new array when they don't fit in its own,
    /// and returns the builder.
    /// </summary>
    private static IntPtr Store(IntPtr builder, ReadOnlySpan<int> codePoints)
    {
        ref var array = ref IL2CPP.Field<IntPtr>(builder, ArrayOffset);
        ref int capacity = ref IL2CPP.Field<int>(builder, CapacityOffset);
        if (array == IntPtr.Zero || capacity < codePoints.Length)
        {
            capacity = codePoints.Length;
            array = IL2CPP.NewInt32Array(capacity);
        }
        codePoints.CopyTo(IL2CPP.Items(array));
        IL2CPP.Field<int>(builder, LengthOffset) = codePoints.Length;
        return builder;
    }

    private static IntPtr Reverse(IntPtr self, IntPtr* args)
    {
        CodePointsOf(self).Reverse();
        return IntPtr.Zero;
    }

    private static IntPtr Clear(IntPtr self, IntPtr* args)
    {
        IL2CPP.Field<int>(self, LengthOffset) = 0;
        return IntPtr.Zero;
    }

    /// <summary>
    /// Replaces every occurrence of the first builder's value with the second's.
    /// </summary>
    private static IntPtr Replace(IntPtr self, IntPtr* args)
    {
        Span<int> text = CodePointsOf(self), oldValue = CodePointsOf(args[0]), newValue = CodePointsOf(args[1]);
        var result = new List<int>(text.Length);
        for (int i = 0; i < text.Length;)
        {
            if (oldValue.Length > 0 && text[i..].StartsWith(oldValue))
            {
                result.AddRange(newValue);
                i += oldValue.Length;
            }
            else
            {
                result.Add(text[i++]);
            }
        }
        Store(self, result.ToArray());
        return IntPtr.Zero;
    }

    /// <summary>
    /// Copies every item of the source array into the destination from index 0.
    /// </summary>
    private static IntPtr Copy(IntPtr self, IntPtr* args)
    {
        IL2CPP.Items(args[0]).CopyTo(IL2CPP.Items(args[1]));
        return IntPtr.Zero;
    }
}
