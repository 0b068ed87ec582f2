/*
 * Checks what RTLTextMeshPro shows under each flag, calling it in the host's order: create it, set
 * its fields, enable it, then set its text. The expected strings are worked through RTLFixer's
 * rules.
 */
using RTLTMPro;
using Xunit;

namespace RTLTMPro.Tests;

public class RTLTextMeshProTests
{
    /// <summary>
    /// Does the host's part: creates the component, sets its fields, enables it and gives it the text.
    /// </summary>
    private static RTLTextMeshPro Show(string text, bool forceFix = false, bool farsi = false, bool preserveNumbers = false, bool fixTags = false)
    {
        var component = new RTLTextMeshPro { forceFix = forceFix, farsi = farsi, preserveNumbers = preserveNumbers, fixTags = fixTags };
        component.OnEnable();
        component.text = text;
        return component;
    }

    [Fact]
    public void ReversesHebrewAndKeepsNumbersOnlyWhenAsked()
    {
        // Without preserveNumbers digits are not left-to-right, so 123 reverses with the line;
        // with it they form one run that keeps its order.
        Assert.Equal("321 םולש", Show("שלום 123").text);
        Assert.Equal("123 םולש", Show("שלום 123", preserveNumbers: true).text);
    }

    [Fact]
    public void LeavesALineWithNoRightToLeftLetterUnlessForced()
    {
        Assert.Equal("Hello World!", Show("Hello World!").text);
        // With forceFix the line is reordered although it has no right-to-left letter: the run
        // Hello and the ! swap places.
        Assert.Equal("!Hello", Show("Hello!", forceFix: true).text);
    }

    [Fact]
    public void KeepsRichTextTagsWholeAroundTheirTextWhenAsked()
    {
        Assert.Equal("םלוע <b>םולש</b>", Show("<b>שלום</b> עולם", fixTags: true).text);
        // Tags inside a left-to-right run stay in it, because the run reaches past them. Only the
        // lone color tags are swapped and reversed.
        Assert.Equal("<color=red>Hello <b>big</b> World</color> \uFEE1\uFEFC\uFEB3", Show("سلام <color=red>Hello <b>big</b> World</color>", forceFix: true, fixTags: true).text);
    }

    [Fact]
    public void FixesEachLineOnItsOwn()
    {
        Assert.Equal("םולש\nHello, World", Show("שלום\nHello, World").text);
    }

    [Fact]
    public void ShapesArabicWithTheLamAlefLigature()
    {
        // Seen leads a word, so it takes its initial form FEB3. Lam-Alef follows a four-form
        // letter and takes the final ligature FEFB+1. Meem follows Alef, which joins nothing after
        // it, so it stays isolated at FEE1.
        Assert.Equal("\uFEE1\uFEFC\uFEB3", Show("سلام", forceFix: true).text);
        Assert.Equal("\uFE96\uFEF4\uFE91", Show("بيت", forceFix: true).text);
    }

    [Fact]
    public void GivesYehItsFarsiEndFormsOnlyWithFarsi()
    {
        // Yeh is final here (form 1), so it takes FBFC+1 with farsi and FEF1+1 without; Keheh is
        // initial at FB8E+2.
        Assert.Equal("\uFBFD\uFB90", Show("کی", forceFix: true, farsi: true).text);
        Assert.Equal("\uFEF2\uFB90", Show("کی", forceFix: true).text);
    }

    [Fact]
    public void KeepsARunOfLeftToRightWordsInOrder()
    {
        var component = Show("سلام Hello World 42", forceFix: true, preserveNumbers: true);
        Assert.Equal("Hello World 42 \uFEE1\uFEFC\uFEB3", component.text);
        Assert.Equal("0048 0065 006C 006C 006F 0020 0057 006F 0072 006C 0064 0020 0034 0032 0020 FEE1 FEFC FEB3", component.finalText.ToDebugString());
    }

    [Fact]
    public void RefreshesOnUpdateOnlyAfterAPropertyChanged()
    {
        var component = Show("אב 12");
        component.preserveNumbers = true;
        component.text = "אב 12";
        // Setting the flag and the text again still leaves the digits reversed, until
        // havePropertiesChanged is set and Update runs.
        component.Update();
        Assert.Equal("21 בא", component.text);
        component.havePropertiesChanged = true;
        component.Update();
        Assert.Equal("12 בא", component.text);
    }

    [Fact]
    public void ShowsAnEmptyTextWhenEnabledBeforeAnyText()
    {
        var component = new RTLTextMeshPro();
        component.OnEnable();
        Assert.Equal("", component.text);
    }

    [Fact]
    public void FixesAnyStringOnRequest()
    {
        var component = Show("שלום", forceFix: true);
        // The component's flags apply to the given string, while its own text stays unchanged.
        Assert.Equal("\uFEE1\uFEFC\uFEB3 םולש", component.GetFixedText("שלום سلام"));
        Assert.Equal("םולש", component.text);
    }
}
