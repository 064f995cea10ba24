using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using WindowsApplication1.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace WindowsApplication1
{
    public partial class Form1
    {
        public Form1()
        {
            FormClosing += Form1_FormClosing;
            Load += Form1_Load;
            InitializeComponent();
        }

        byte[] in_data = new byte[32768];

        IntPtr hwnd;
        string EEPROM_Image;
        bool PortBusy;
        int remainder;
        byte cmd;

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The temp image lives only for this session and is removed on exit before the library
            // is shut down.
            if (System.IO.File.Exists(EEPROM_Image))
            {
                System.IO.File.Delete(EEPROM_Image);
            }

            FinalizeDLL();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            hwnd = Handle;
            IntPtr mptr = Marshal.StringToHGlobalAnsi(""); // get pointer
            // The path is the empty string and preferences are not stored, so the library uses its
            // defaults. The window handle is narrowed to 32 bits.
            Init((uint)(int)hwnd, false, mptr);
            Marshal.FreeHGlobal(mptr);
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            Label1.Text = "00000";
            RichTextBox1.Clear();
            string inString = @"bin\Bootloader.binary";
            var msg = Marshal.StringToHGlobalAnsi(inString);
            // Command 1 sends the loader to the board. SearchPorts then looks for the line that
            // loader prints.
            DownLoad(msg, 1);
            Marshal.FreeHGlobal(msg);
            SearchPorts();
        }

        private void SearchPorts()
        { 
            string[] ports = SerialPort.GetPortNames(); // gets names of available serial ports on PC
            bool PropOnPort = false;
            string testport = "Null";
            string msg;
            SerialPort ComTest;
            // first we search the ports that are not active.
            // and see if the Propeller returns Elsavex

            foreach (string portname in ports)
            {
                testport = portname;
                PortBusy = false;
                PropOnPort = false;
                ComTest = new SerialPort(testport, 115200, Parity.None, 8, StopBits.One);
                try
                {
                    if (!ComTest.IsOpen)
                    {
                        ComTest.ReadTimeout = 200;
                        ComTest.WriteTimeout = 200;
                        ComTest.Open();
                        // The short pause lets the port settle before stale input is dropped, so
                        // the next ReadLine sees only fresh data.
                        Thread.Sleep(30);
                        ComTest.DiscardInBuffer();
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    PortBusy = true;
                    ProjectData.ClearProjectError();
                }

                if (!PortBusy)
                {
                    try
                    {
                        // The loader is expected to send the line "Elsavex" on its own; a port
                        // that stays silent for 200 ms throws a timeout, which is swallowed, and
                        // the next port is tried.
                        msg = ComTest.ReadLine();
                        if (Operators.CompareString(msg, "Elsavex", false) == 0)
                        {
                            PropOnPort = true;
                            // This reply is written only once the banner has matched.
                            ComTest.Write("xxxxx");
                        }
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }

                    if (PropOnPort)
                    {
                        // The test port must be closed before SerialPort1 opens the same device,
                        // because a COM port can have only one open handle.
                        SerialPort1.PortName = ComTest.PortName;
                        ComTest.Close();
                        ComTest.Dispose();
                        // now you can start and run the Upload subroutine
                        if (!ProgramUpload.IsBusy)
                        {
                            SerialPort1.BaudRate = 115200;
                            SerialPort1.Open();
                            ProgramUpload.RunWorkerAsync();
                        }
                    }
                    else if (!PropOnPort)
                    {
                        ComTest.Close(); // if not close it and try the next port
                    }
                }

            }

        }

        private void Button2_Click(object sender, EventArgs e)
        {
            EditPorts(); // show edit port dialog box
        }

        // This is the routine that downloads the eeprom image from the Parallax spin code
        private void ProgramUpload_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        { // Do the serial connection here
            var ByteDisplayer = new DisplayBinDelegate(DisplayBin);

            var ByteCountDisplayer = new ByteCounterDelegate(ByteCounter);
            int size;
            var stopWatch = new Stopwatch();
            remainder = 0;
            stopWatch.Start();

            // we use a temp file to store the binary image downloaded using the GetTempFileName method
            // This unique file will be deleted when you exit the program
            if (System.IO.File.Exists(EEPROM_Image))
            {
                // A fresh temp file name is taken each run; the old one is removed first so only
                // one image file is kept.
                System.IO.File.Delete(EEPROM_Image);
                EEPROM_Image = My.MyProject.Computer.FileSystem.GetTempFileName(); // get a unique temp file
            }
            else
            {
                EEPROM_Image = My.MyProject.Computer.FileSystem.GetTempFileName();  // get a unique temp file
            }

            // here is the code that communicats with the Propeller chip
            // first we send an R for a request to start image transfer
            // then we receive 16 words (32 bytes) that represent the first long of 16 cogs

            SerialPort1.Write("R");  // download the EEPROM image
            // The block loops below spin on BytesToRead with no timeout, so if the board stops
            // sending mid-image this worker never returns.
            SerialPort1.ReadTimeout = 100;
            do
            {
            }
            while (!(SerialPort1.BytesToRead > 31 | stopWatch.ElapsedMilliseconds > 5000L));
            // After a timeout the port is closed here; the temp file name has been chosen but
            // nothing is written to it, so Save and Compare test only whether that file exists.
            if (stopWatch.ElapsedMilliseconds > 5000L)
            {
                Interaction.MsgBox("Timeout", MsgBoxStyle.OkOnly); // select an optional timeout message
                stopWatch.Stop();
                stopWatch.Reset();
                SerialPort1.Close();
                ProgramUpload.CancelAsync();
                return;
            }
            else
            {
                SerialPort1.Read(in_data, 0, 32);
            }

            // get the size of the image by combining the start of data results in eeprom address 8 & 9
            size = in_data[9];
            size <<= 8;
            size |= in_data[8];  // get total words
            // The image length is the 16-bit little-endian word at offsets 8 and 9 of the first 32
            // bytes; e.g. 0x34 at 9 and 0x12 at 8 give 0x1234 = 4660 bytes. The buffer shrinks to
            // exactly that many bytes, so reads past size would overrun it.
            Array.Resize(ref in_data, size); // from 0 to size - 1
            // Bytes past the last full 32-byte block; e.g. size 100 gives 4, which are read after
            // the loop.
            remainder = size % 32;

            // now download the rest of the eeprom image in increments of 32 bytes
            int totalbytes = 0;
            // start loop at 64 byte because initial download was 32 byte chunk
            int i = 64;
            
            // The first 32 bytes are already at offset 0, but the next block is written at offset
            // 32 after totalbytes is raised. Starting i at 64 keeps each block's end (i) at or
            // below size.
            while (i <= size)
            {
                // if there are 32 or more bytes at Serial port then receive them
                while (SerialPort1.BytesToRead <= 31)
                {
                    // wait until 32 bytes is available 
                }
                // receive 32 bytes and return to current InData array position
                totalbytes += 32;
                // Blocks land at offsets 32, 64, 96 and so on; the loop's bound keeps offset plus
                // 32 within the resized buffer.
                SerialPort1.Read(in_data, totalbytes, 32);
                // The worker thread must not touch controls directly, so label and text box
                // updates are marshalled to the UI thread through Invoke. The count takes in the
                // first 32 bytes.
                Label1.Invoke(ByteCountDisplayer, new object[] { totalbytes + 32 });
                i += 32;
            }

            // now we download the remainder less than 32 bytes
            if (remainder > 0)
            {
                // This waits until the remainder bytes have arrived.
                while (SerialPort1.BytesToRead < remainder)
                {
                    // wait until enough bytes are in the USB port
                }
                // The tail is placed so it ends exactly at the last index of the buffer, whatever
                // offset the block loop reached.
                SerialPort1.Read(in_data, size - remainder, remainder);
                totalbytes += 32;  // this is the rounded up figure
                // The count shown is the bytes of the full blocks plus the tail.
                Label1.Invoke(ByteCountDisplayer, new object[] { totalbytes + remainder });
            }


            SerialPort1.Close();
            // The whole buffer is passed to DisplayBin, which also re-enables every button on the
            // form.
            RichTextBox1.Invoke(ByteDisplayer, new object[] { in_data }); // write data to richtextbox
            // now write data to the temp binary file
            My.MyProject.Computer.FileSystem.WriteAllBytes(EEPROM_Image, in_data, true);
        }

        // these 2 functions are called from the upload worker to update the form
        private void ByteCounter(int count)
        {
            Label1.Text = Conversions.ToString(count);
        }

        private void DisplayBin(byte[] bytes)
        {
            RichTextBox1.AppendText(ToHexDump(bytes));
            foreach (Control mycontrol in Controls)
            {
                if (mycontrol is Button)
                {
                    mycontrol.Enabled = true;
                }
            }
        } 

        private void Button3_Click(object sender, EventArgs e)
        {
            // Save Image Button
            // Show Save File dialog
            if (System.IO.File.Exists(EEPROM_Image))
            {
                SaveFileDialog1.ShowDialog();
            }
            else
            {
                Interaction.MsgBox("No Image Created", MsgBoxStyle.OkOnly);
            }
        }

        private void SaveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        { // here we get the path, bin and filename of the saved file
            // An empty name writes nothing. Otherwise the temp image is written over the chosen
            // file.
            if (Operators.CompareString(SaveFileDialog1.FileName, "", false) != 0)
            {
                byte[] save_buffer;
                save_buffer = My.MyProject.Computer.FileSystem.ReadAllBytes(EEPROM_Image);
                My.MyProject.Computer.FileSystem.WriteAllBytes(SaveFileDialog1.FileName, save_buffer, false);
            }
        }

        private void Button4_Click(object sender, EventArgs e)
        {
            // Open File Dialog
            if (System.IO.File.Exists(EEPROM_Image))
            {
                OpenFileDialog1.ShowDialog();
            }
            else
            {
                Interaction.MsgBox("No Image Created", MsgBoxStyle.OkOnly);
            }
        }

        private void OpenFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        { // compare the chosen file with the uploaded image
            byte[] file_buffer = My.MyProject.Computer.FileSystem.ReadAllBytes(OpenFileDialog1.FileName);
            byte[] image_buffer = My.MyProject.Computer.FileSystem.ReadAllBytes(EEPROM_Image);
            Label2.Text = System.Linq.Enumerable.SequenceEqual(file_buffer, image_buffer) ? "Match" : "No Match";
        }

        public delegate void DisplayBinDelegate(byte[] mybyte);
        public delegate void ByteCounterDelegate(int myint);

        public string ToHexDump<T>(T[] sourceArray)
        {
            var myline_string = new System.Text.StringBuilder();
            myline_string.Append("00 ->    ");
            for (int myh = 0; myh < sourceArray.Length; myh++)
            {
                // Each value is parsed as a number to decide on zero padding, so every byte prints
                // as two hex digits; e.g. 10 gives "0A".
                if (Conversions.ToDouble(sourceArray[myh].ToString()) < 16.0d)
                {
                    myline_string.Append("0");
                }

                myline_string.Append(Conversion.Hex(sourceArray[myh]));
                if (myh < sourceArray.Length - 1)
                {
                    myline_string.Append(" ");
                }

                // After byte 255 the offset label takes three hex digits, so it gets two fewer pad
                // spaces to keep the columns lined up; e.g. after 0x100 the line starts "100 ->
                // ".
                if (myh + 1 > 255)
                {
                    if ((myh + 1) % 16 == 0)
                    {
                        // Lines break every 16 bytes with a carriage return and the hex offset of
                        // the next byte.
                        myline_string.Append(Constants.vbCr + Conversion.Hex(myh + 1) + " ->  ");
                    }
                }
                else if ((myh + 1) % 16 == 0)
                {
                    myline_string.Append(Constants.vbCr + Conversion.Hex(myh + 1) + " ->    ");
                }
            }

            return myline_string.ToString();
        }

        private void Button5_Click(object sender, EventArgs e)
        { 
            // Call LaodRam File
            cmd = 1;
            // cmd is set before the dialog opens because the FileOk handler reads it to choose the
            // mode.
            OpenFileDialog2.ShowDialog();
        }

        private void Button7_Click(object sender, EventArgs e)
        {
            cmd = 2;
            OpenFileDialog2.ShowDialog();
        }

        private void Button8_Click(object sender, EventArgs e)
        { // Clear Richtextbox
            RichTextBox1.Clear();
        }

        private void OpenFileDialog2_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

            var msg = Marshal.StringToHGlobalAnsi(OpenFileDialog2.FileName);
            // cmd holds the download mode chosen by the button that opened this dialog: 1 for RAM
            // and run, 3 for EEPROM and run, 2 for EEPROM and stop.
            DownLoad(msg, cmd);
            Marshal.FreeHGlobal(msg);
        }

        private void Button6_Click(object sender, EventArgs e)
        {
            cmd = 3;
            OpenFileDialog2.ShowDialog();
        }

        private void Button9_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
