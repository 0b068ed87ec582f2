/*
 * Checks the FastStringBuilder proxy against the bodies that GameAssembly gives its methods. The
 * builder's value lives as code points in the object's own fields. Each test reads both what the
 * builder gives back and its raw length and capacity fields. An exception thrown inside the
 * runtime reaches the test as an Il2CppException.
 */
using Il2CppInterop.Runtime;
using RTLTMPro;
using Xunit;

namespace RTLTMPro.Tests;

public class FastStringBuilderTests
{
    [Fact]
    public void GivesBackTheStringItWasMadeFrom()
    {
        // The emoji is a surrogate pair. CodePoints stores it as a single code point and Text
        // turns it back into two chars, so the string survives the round trip.
        Assert.Equal("שלום 😀", new FastStringBuilder("שלום 😀").ToString());
        FastStringBuilder builder = "abc";
        string text = builder;
        Assert.Equal("abc", text);
    }

    [Fact]
    public void ReversesAndReplacesWithALongerValue()
    {
        var builder = new FastStringBuilder("abc");
        builder.Reverse();
        // Reversing gives c b a. Putting two code points in place of b needs 4, more than the
        // capacity of 3, so Store allocates a new array of 4.
        builder.Replace("b", "xy");
        Assert.Equal("cxya", builder.ToString());
        Assert.Equal(4, builder.Length);
        Assert.Equal(4, builder.length);
        Assert.True(builder.capacity >= 4);
    }

    [Fact]
    public void ReplacesEveryOccurrence()
    {
        var builder = new FastStringBuilder("abcabca");
        // Replace skips past each match it takes, so both occurrences go, and an empty new value
        // adds nothing.
        builder.Replace("bc", "");
        Assert.Equal("aaa", builder.ToString());
    }

    [Fact]
    public void SetsValueFromALongerStringAndFromAnotherBuilder()
    {
        var builder = new FastStringBuilder("ab");
        builder.SetValue("hello world");
        Assert.Equal("hello world", builder.ToString());
        Assert.Equal(11, builder.length);
        Assert.True(builder.capacity >= 11);
        // Three code points fit in the capacity of 11, so Store reuses the array and only the
        // length drops to 3.
        builder.SetValue(new FastStringBuilder("xyz"));
        Assert.Equal("xyz", builder.ToString());
        Assert.Equal(3, builder.Length);
    }

    [Fact]
    public void ClearEmptiesTheBuilder()
    {
        var builder = new FastStringBuilder("abc");
        // Clear zeroes only the length; CodePointsOf slices the items by it.
        builder.Clear();
        Assert.Equal(0, builder.Length);
        Assert.Equal("", builder.ToString());
    }

    [Fact]
    public void CopiesOneArrayIntoALongerOneAndFailsIntoAShorterOne()
    {
        var source = new FastStringBuilder("abc");
        var destination = new FastStringBuilder("xyz12");
        FastStringBuilder.Copy(source.array, destination.array);
        Assert.Equal("abc12", destination.ToString());
        // Five items don't fit into three, so the span copy throws. il2cpp_runtime_invoke catches
        // that exception and hands it back, and the test sees it raised as Il2CppException.
        Assert.Throws<Il2CppException>(() => FastStringBuilder.Copy(destination.array, source.array));
    }

    [Fact]
    public void ReplaceWithANullBuilderThrows()
    {
        var builder = new FastStringBuilder("abc");
        // Field throws on the zero pointer, and the message carries that exception's type name.
        var error = Assert.Throws<Il2CppException>(() => builder.Replace(null, "x"));
        Assert.Contains("NullReferenceException", error.Message);
    }
}
