/*
 * Drives Form1 without showing it. SetField writes private fields by reflection, ChooseFile acts
 * as the user confirming a file dialog, and TempFile writes bytes to a fresh temporary file. The
 * tests then check the Match label after comparing files and check the layout of ToHexDump.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

// the board is one, and Mono's forms belong to the thread that made them
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FormTests
{
    internal static void SetField(Form1 form, string name, object value)
    {
        // GetField returns null for a field name that does not exist, so a wrong name fails here
        // with a NullReferenceException rather than being ignored.
        typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
    }

    // what the dialog does when the user picks a file
    internal static void ChooseFile(FileDialog dialog, string path)
    {
        dialog.FileName = path;
        // OnFileOk is protected, so reflection raises FileOk with a new CancelEventArgs that is
        // not cancelled. Handlers on FileOk then read the FileName set just above.
        typeof(FileDialog).GetMethod("OnFileOk", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(dialog, new object[] { new System.ComponentModel.CancelEventArgs() });
    }

    internal static string TempFile(params byte[] bytes)
    {
        string path = Path.GetTempFileName();
        File.WriteAllBytes(path, bytes);
        return path;
    }

    [Fact]
    public void CompareImage_ShowsMatchOnlyForTheSameBytes()
    {
        using (var form = new Form1())
        {
            // EEPROM_Image holds the path that each chosen file is compared with. The three picks
            // cover equal bytes, one changed last byte, and a file one byte shorter.
            SetField(form, "EEPROM_Image", TempFile(1, 2, 3));
            ChooseFile(form.OpenFileDialog1, TempFile(1, 2, 3));
            Assert.Equal("Match", form.Label2.Text);
            ChooseFile(form.OpenFileDialog1, TempFile(1, 2, 4));
            Assert.Equal("No Match", form.Label2.Text);
            ChooseFile(form.OpenFileDialog1, TempFile(1, 2));
            Assert.Equal("No Match", form.Label2.Text);
        }
    }

    [Fact]
    public void ToHexDump_BreaksEvery16BytesWithTheOffset()
    {
        var bytes = new byte[0x120];
        for (int i = 0; i < bytes.Length; i++)
            bytes[i] = (byte)i;
        string text = new Form1().ToHexDump(bytes);
        // Each row is the hex offset, " ->" and padding, then 16 two-digit bytes each followed by
        // a space, and ends with \r. Three-digit offsets get one space less, as in "100 ->  ".
        Assert.StartsWith("00 ->    00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F \r10 ->    10 11", text);
        Assert.Contains("EF \rF0 ->    F0", text);
        Assert.Contains("FF \r100 ->  00 01", text);
        Assert.Contains("0F \r110 ->  10", text);
        // 0x120 bytes fill exactly 18 rows, so the text ends with a header for offset 120 that has
        // no bytes, and the last byte 1F has no space before \r.
        Assert.EndsWith("1F\r120 ->  ", text);
    }
}
