// Does Unity's part for one RTLTextMeshPro: creates it, sets its fields from the flags, enables it,
// then gives it each line of standard input as its text and prints what it shows, with its code points.
using System;
using System.Linq;
using System.Text;
using RTLTMPro;

// UTF-8 without a byte order mark both ways, so Hebrew and Arabic lines are read and printed
// whole.
Console.InputEncoding = new UTF8Encoding(false);
Console.OutputEncoding = new UTF8Encoding(false);

var component = new RTLTextMeshPro
{
    forceFix = args.Contains("--force"),
    farsi = args.Contains("--farsi"),
    preserveNumbers = args.Contains("--numbers"),
    fixTags = args.Contains("--tags"),
};
// Enabled after the fields are set, so the first fix already uses them.
component.OnEnable();

string line;
while ((line = Console.ReadLine()) != null)
{
    // A line equal to the one before leaves the shown text as it was.
    component.text = line;
    Console.WriteLine(component.text);
    Console.WriteLine(component.finalText.ToDebugString());
}
