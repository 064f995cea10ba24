/*
 * Runs Form1 as a shown window and checks uploads end to end. Shown opens the form and pumps its
 * messages. LoadFile sets the private cmd and picks a file through OpenFileDialog2. Upload clicks
 * Button1 and waits for ProgramUpload to finish. The tests then read the private EEPROM_Image path
 * to compare the temp image with what was sent, and check Label1, the dump in RichTextBox1, and
 * that Button9 removes both the temp image and /dev/ttyUSB0.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

// Form1 shown, with the Propellent stand-in preloaded and its board behind /dev/ttyUSB0
public class ShownFormTests
{
    // a made-up image whose bytes 8 and 9 hold its length
    static byte[] Image(int length, int seed)
    {
        var bytes = new byte[length];
        for (int i = 0; i < length; i++)
            bytes[i] = (byte)(i * 7 + seed);
        // The length is stored low byte first. For 100 that gives 64 00, which the dump test
        // expects at offsets 8 and 9.
        bytes[8] = (byte)length;
        bytes[9] = (byte)(length >> 8);
        return bytes;
    }

    // the job runs on the form as the program shows it; the form is closed after it
    static void Shown(Action<Form1> job)
    {
        var form = new Form1();
        form.Show();
        // Processes the messages queued by Show before the job touches the controls.
        Application.DoEvents();
        try
        {
            job(form);
        }
        finally
        {
            // The job may already have closed the form, as the exit test does with Button9, so
            // Close is called only on a form that is still live.
            if (!form.IsDisposed)
                form.Close();
        }
    }

    // Button5, 6 and 7 set cmd and open OpenFileDialog2
    static void LoadFile(Form1 form, byte cmd, byte[] bytes)
    {
        // SetValue needs a boxed byte for the byte field cmd, and a boxed int would be rejected,
        // so the parameter is typed byte.
        FormTests.SetField(form, "cmd", cmd);
        FormTests.ChooseFile(form.OpenFileDialog2, FormTests.TempFile(bytes));
    }

    static void Upload(Form1 form)
    {
        form.Button1.PerformClick();
        // Pumping messages lets the worker's completion run on this thread. The 20-second limit
        // makes a hung upload fail the assert below instead of stalling the run.
        var until = DateTime.Now.AddSeconds(20);
        while (form.ProgramUpload.IsBusy && DateTime.Now < until)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Assert.False(form.ProgramUpload.IsBusy);
    }

    static string TempImage(Form1 form)
    {
        return (string)typeof(Form1).GetField("EEPROM_Image", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    [Fact]
    public void UploadBinary_AfterLoadEepromAndStop_ShowsTheImage_AndSaveImageWritesIt()
    {
        var image = Image(100, 3);
        Shown(form =>
        {
            LoadFile(form, 2, image);
            Upload(form);
            Assert.Equal("100", form.Label1.Text);
            // Traced for Image(100, 3): i*7+3 gives 03 0A 11 18 1F 26 2D 34, then the length 64
            // 00, then 10*7+3 = 73, which is 49.
            Assert.StartsWith("00 ->    03 0A 11 18 1F 26 2D 34 64 00 49", form.RichTextBox1.Text);
            Assert.Equal(image, File.ReadAllBytes(TempImage(form)));

            // saved over an older file
            string saved = FormTests.TempFile(1, 2, 3);
            // Saving over a three-byte file checks that the file is overwritten in full with the
            // 100-byte image.
            FormTests.ChooseFile(form.SaveFileDialog1, saved);
            Assert.Equal(image, File.ReadAllBytes(saved));
        });
    }

    [Fact]
    public void LoadEepromAndRun_FillsTheEeprom_LoadRamAndRun_LeavesIt()
    {
        // a whole number of 32-byte blocks
        var image = Image(96, 5);
        Shown(form =>
        {
            LoadFile(form, 3, image);
            Upload(form);
            Assert.Equal("96", form.Label1.Text);
            Assert.Equal(image, File.ReadAllBytes(TempImage(form)));
            // A RAM-only load of a different 40-byte image must leave the temp image from the
            // EEPROM load unchanged.
            LoadFile(form, 1, Image(40, 9));
            Upload(form);
            Assert.Equal(image, File.ReadAllBytes(TempImage(form)));
        });
    }

    [Fact]
    public void Exit_DeletesTheTempImage_AndFinalisesTheLibrary()
    {
        Shown(form =>
        {
            Upload(form);
            string temp = TempImage(form);
            Assert.True(File.Exists(temp));
            // The device file exists while the library is open, and the exit click must remove it.
            Assert.True(File.Exists("/dev/ttyUSB0"));
            form.Button9.PerformClick();
            Assert.False(File.Exists(temp));
            Assert.False(File.Exists("/dev/ttyUSB0"));
        });
    }

    [Fact]
    public void ClearText_EmptiesTheTextBox()
    {
        Shown(form =>
        {
            form.RichTextBox1.AppendText("00 ->    01");
            form.Button8.PerformClick();
            Assert.Equal("", form.RichTextBox1.Text);
        });
    }

    [Fact]
    public void EditPorts_Returns()
    {
        Shown(form =>
        {
            // Passes as long as the click returns without throwing.
            form.Button2.PerformClick();
        });
    }
}
