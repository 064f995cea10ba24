using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using WindowsApplication1.My.Resources;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace WindowsApplication1
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Form1 : System.Windows.Forms.Form
    {

        // Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        [AccessedThroughProperty("Button1")]
        private System.Windows.Forms.Button _Button1;
        [AccessedThroughProperty("Button2")]
        private System.Windows.Forms.Button _Button2;
        [AccessedThroughProperty("ProgramUpload")]
        private System.ComponentModel.BackgroundWorker _ProgramUpload;
        [AccessedThroughProperty("SerialPort1")]
        private System.IO.Ports.SerialPort _SerialPort1;
        [AccessedThroughProperty("Label1")]
        private System.Windows.Forms.Label _Label1;
        [AccessedThroughProperty("Button3")]
        private System.Windows.Forms.Button _Button3;
        [AccessedThroughProperty("SaveFileDialog1")]
        private System.Windows.Forms.SaveFileDialog _SaveFileDialog1;
        [AccessedThroughProperty("Button4")]
        private System.Windows.Forms.Button _Button4;
        [AccessedThroughProperty("OpenFileDialog1")]
        private System.Windows.Forms.OpenFileDialog _OpenFileDialog1;
        [AccessedThroughProperty("Label2")]
        private System.Windows.Forms.Label _Label2;
        [AccessedThroughProperty("RichTextBox1")]
        private System.Windows.Forms.RichTextBox _RichTextBox1;
        [AccessedThroughProperty("Button8")]
        private System.Windows.Forms.Button _Button8;
        [AccessedThroughProperty("OpenFileDialog2")]
        private System.Windows.Forms.OpenFileDialog _OpenFileDialog2;
        [AccessedThroughProperty("Button9")]
        private System.Windows.Forms.Button _Button9;
        [AccessedThroughProperty("Panel1")]
        private System.Windows.Forms.Panel _Panel1;
        [AccessedThroughProperty("Button7")]
        private System.Windows.Forms.Button _Button7;
        [AccessedThroughProperty("Button5")]
        private System.Windows.Forms.Button _Button5;
        [AccessedThroughProperty("Button6")]
        private System.Windows.Forms.Button _Button6;

        [DllImport("Propellent", EntryPoint = "DownloadToPropeller", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern void DownLoad(IntPtr src, byte cmd);

        [DllImport("Propellent", EntryPoint = "InitPropellent", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Init(uint hWin, bool storeprefs, IntPtr regpath);

        [DllImport("Propellent", EntryPoint = "GetPropellerVersion", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr GetPropellerVersion();

        [DllImport("Propellent", EntryPoint = "ShowEditPorts", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr EditPorts();

        [DllImport("Propellent", EntryPoint = "FinalizePropellent", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr FinalizeDLL();

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Button1 = new System.Windows.Forms.Button();
            this.Button2 = new System.Windows.Forms.Button();
            this.ProgramUpload = new System.ComponentModel.BackgroundWorker();
            this.SerialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.Label1 = new System.Windows.Forms.Label();
            this.Button3 = new System.Windows.Forms.Button();
            this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.Button4 = new System.Windows.Forms.Button();
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.Label2 = new System.Windows.Forms.Label();
            this.RichTextBox1 = new System.Windows.Forms.RichTextBox();
            this.Button8 = new System.Windows.Forms.Button();
            this.OpenFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.Button9 = new System.Windows.Forms.Button();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.Button7 = new System.Windows.Forms.Button();
            this.Button5 = new System.Windows.Forms.Button();
            this.Button6 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Button1
            // 
            this.Button1.BackColor = System.Drawing.Color.Gray;
            this.Button1.ForeColor = System.Drawing.Color.White;
            this.Button1.Location = new System.Drawing.Point(51, 31);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(106, 23);
            this.Button1.TabIndex = 0;
            this.Button1.Text = "Upload Binary";
            this.Button1.UseVisualStyleBackColor = false;
            // 
            // Button2
            // 
            this.Button2.BackColor = System.Drawing.Color.Gray;
            this.Button2.ForeColor = System.Drawing.Color.White;
            this.Button2.Location = new System.Drawing.Point(23, 373);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(106, 23);
            this.Button2.TabIndex = 1;
            this.Button2.Text = "Edit Ports";
            this.Button2.UseVisualStyleBackColor = false;
            // 
            // ProgramUpload
            // 
            this.ProgramUpload.WorkerSupportsCancellation = true;
            // 
            // SerialPort1
            // 
            this.SerialPort1.ReadBufferSize = 32000;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.BackColor = System.Drawing.Color.Navy;
            this.Label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Label1.ForeColor = System.Drawing.Color.White;
            this.Label1.Location = new System.Drawing.Point(196, 36);
            this.Label1.MinimumSize = new System.Drawing.Size(50, 15);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(50, 15);
            this.Label1.TabIndex = 3;
            this.Label1.Text = "00000";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Button3
            // 
            this.Button3.BackColor = System.Drawing.Color.Gray;
            this.Button3.ForeColor = System.Drawing.Color.White;
            this.Button3.Location = new System.Drawing.Point(51, 121);
            this.Button3.Name = "Button3";
            this.Button3.Size = new System.Drawing.Size(106, 23);
            this.Button3.TabIndex = 4;
            this.Button3.Text = "Save Image";
            this.Button3.UseVisualStyleBackColor = false;
            // 
            // SaveFileDialog1
            // 
            this.SaveFileDialog1.DefaultExt = "binary";
            this.SaveFileDialog1.Filter = "Propellor Application |*.binary|All files|*.*";
            // 
            // Button4
            // 
            this.Button4.BackColor = System.Drawing.Color.Gray;
            this.Button4.ForeColor = System.Drawing.Color.White;
            this.Button4.Location = new System.Drawing.Point(51, 74);
            this.Button4.Name = "Button4";
            this.Button4.Size = new System.Drawing.Size(106, 23);
            this.Button4.TabIndex = 5;
            this.Button4.Text = "Compare Image";
            this.Button4.UseVisualStyleBackColor = false;
            // 
            // OpenFileDialog1
            // 
            this.OpenFileDialog1.Filter = "Propellor Application |*.binary|All files|*.*";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.BackColor = System.Drawing.Color.Navy;
            this.Label2.ForeColor = System.Drawing.Color.White;
            this.Label2.Location = new System.Drawing.Point(196, 78);
            this.Label2.MinimumSize = new System.Drawing.Size(50, 15);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(50, 15);
            this.Label2.TabIndex = 6;
            this.Label2.Text = "*****";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RichTextBox1
            // 
            this.RichTextBox1.BackColor = System.Drawing.Color.Navy;
            this.RichTextBox1.ForeColor = System.Drawing.Color.White;
            this.RichTextBox1.Location = new System.Drawing.Point(292, 12);
            this.RichTextBox1.Name = "RichTextBox1";
            this.RichTextBox1.ReadOnly = true;
            this.RichTextBox1.Size = new System.Drawing.Size(322, 346);
            this.RichTextBox1.TabIndex = 7;
            this.RichTextBox1.Text = "";
            // 
            // Button8
            // 
            this.Button8.BackColor = System.Drawing.Color.Gray;
            this.Button8.ForeColor = System.Drawing.Color.White;
            this.Button8.Location = new System.Drawing.Point(395, 373);
            this.Button8.Name = "Button8";
            this.Button8.Size = new System.Drawing.Size(106, 23);
            this.Button8.TabIndex = 11;
            this.Button8.Text = "Clear Text";
            this.Button8.UseVisualStyleBackColor = false;
            // 
            // OpenFileDialog2
            // 
            this.OpenFileDialog2.Filter = "Propellor Application |*.binary|All files|*.*";
            // 
            // Button9
            // 
            this.Button9.BackColor = System.Drawing.Color.Gray;
            this.Button9.ForeColor = System.Drawing.Color.White;
            this.Button9.Location = new System.Drawing.Point(154, 373);
            this.Button9.Name = "Button9";
            this.Button9.Size = new System.Drawing.Size(106, 23);
            this.Button9.TabIndex = 12;
            this.Button9.Text = "Exit";
            this.Button9.UseVisualStyleBackColor = false;
            // 
            // Panel1
            // 
            this.Panel1.BackColor = System.Drawing.Color.Gray;
            this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Panel1.Location = new System.Drawing.Point(18, 12);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(255, 149);
            this.Panel1.TabIndex = 13;
            // 
            // Button7
            // 
            this.Button7.BackColor = System.Drawing.Color.Gray;
            this.Button7.ForeColor = System.Drawing.Color.White;
            this.Button7.Location = new System.Drawing.Point(64, 300);
            this.Button7.Name = "Button7";
            this.Button7.Size = new System.Drawing.Size(140, 23);
            this.Button7.TabIndex = 10;
            this.Button7.Text = "Load EEPROM and Stop";
            this.Button7.UseVisualStyleBackColor = false;
            // 
            // Button5
            // 
            this.Button5.BackColor = System.Drawing.Color.Gray;
            this.Button5.ForeColor = System.Drawing.Color.White;
            this.Button5.Location = new System.Drawing.Point(64, 209);
            this.Button5.Name = "Button5";
            this.Button5.Size = new System.Drawing.Size(140, 23);
            this.Button5.TabIndex = 8;
            this.Button5.Text = "Load Ram and Run";
            this.Button5.UseVisualStyleBackColor = false;
            // 
            // Button6
            // 
            this.Button6.BackColor = System.Drawing.Color.Gray;
            this.Button6.ForeColor = System.Drawing.Color.White;
            this.Button6.Location = new System.Drawing.Point(64, 253);
            this.Button6.Name = "Button6";
            this.Button6.Size = new System.Drawing.Size(140, 23);
            this.Button6.TabIndex = 9;
            this.Button6.Text = "Load EEPROM and Run";
            this.Button6.UseVisualStyleBackColor = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(My.Resources.Resources.UtilBG));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(636, 408);
            this.Controls.Add(this.Button6);
            this.Controls.Add(this.Button5);
            this.Controls.Add(this.Button7);
            this.Controls.Add(this.Button9);
            this.Controls.Add(this.Button8);
            this.Controls.Add(this.RichTextBox1);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Button4);
            this.Controls.Add(this.Button3);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Button2);
            this.Controls.Add(this.Button1);
            this.Controls.Add(this.Panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Binary File Reader and Writer";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal virtual System.Windows.Forms.Button Button1
        {
            get
            {
                return _Button1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = Button1_Click;
                if (_Button1 != null)
                {
                    _Button1.Click -= eventHandler;
                }

                _Button1 = value;
                if (_Button1 != null)
                {
                    _Button1.Click += eventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Button2
        {
            get
            {
                return _Button2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = Button2_Click;
                if (_Button2 != null)
                {
                    _Button2.Click -= eventHandler;
                }

                _Button2 = value;
                if (_Button2 != null)
                {
                    _Button2.Click += eventHandler;
                }
            }
        }

        internal virtual System.ComponentModel.BackgroundWorker ProgramUpload
        {
            get
            {
                return _ProgramUpload;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DoWorkEventHandler eventHandler = ProgramUpload_DoWork;
                if (_ProgramUpload != null)
                {
                    _ProgramUpload.DoWork -= eventHandler;
                }

                _ProgramUpload = value;
                if (_ProgramUpload != null)
                {
                    _ProgramUpload.DoWork += eventHandler;
                }
            }
        }

        internal virtual System.IO.Ports.SerialPort SerialPort1
        {
            get
            {
                return _SerialPort1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _SerialPort1 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label1
        {
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button3
        {
            get
            {
                return _Button3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = Button3_Click;
                if (_Button3 != null)
                {
                    _Button3.Click -= eventHandler;
                }

                _Button3 = value;
                if (_Button3 != null)
                {
                    _Button3.Click += eventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.SaveFileDialog SaveFileDialog1
        {
            get
            {
                return _SaveFileDialog1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler eventHandler = SaveFileDialog1_FileOk;
                if (_SaveFileDialog1 != null)
                {
                    _SaveFileDialog1.FileOk -= eventHandler;
                }

                _SaveFileDialog1 = value;
                if (_SaveFileDialog1 != null)
                {
                    _SaveFileDialog1.FileOk += eventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Button4
        {
            get
            {
                return _Button4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = Button4_Click;
                if (_Button4 != null)
                {
                    _Button4.Click -= eventHandler;
                }

                _Button4 = value;
                if (_Button4 != null)
                {
                    _Button4.Click += eventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.OpenFileDialog OpenFileDialog1
        {
            get
            {
                return _OpenFileDialog1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler eventHandler = OpenFileDialog1_FileOk;
                if (_OpenFileDialog1 != null)
                {
                    _OpenFileDialog1.FileOk -= eventHandler;
                }

                _OpenFileDialog1 = value;
                if (_OpenFileDialog1 != null)
                {
                    _OpenFileDialog1.FileOk += eventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label2
        {
            get
            {
                return _Label2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        internal virtual System.Windows.Forms.RichTextBox RichTextBox1
        {
            get
            {
                return _RichTextBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RichTextBox1 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button8
        {
            get
            {
                return _Button8;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = Button8_Click;
                if (_Button8 != null)
                {
                    _Button8.Click -= eventHandler;
                }

                _Button8 = value;
                if (_Button8 != null)
                {
                    _Button8.Click += eventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.OpenFileDialog OpenFileDialog2
        {
            get
            {
                return _OpenFileDialog2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler eventHandler = OpenFileDialog2_FileOk;
                if (_OpenFileDialog2 != null)
                {
                    _OpenFileDialog2.FileOk -= eventHandler;
                }

                _OpenFileDialog2 = value;
                if (_OpenFileDialog2 != null)
                {
                    _OpenFileDialog2.FileOk += eventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Button9
        {
            get
            {
                return _Button9;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = Button9_Click;
                if (_Button9 != null)
                {
                    _Button9.Click -= eventHandler;
                }

                _Button9 = value;
                if (_Button9 != null)
                {
                    _Button9.Click += eventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Panel Panel1
        {
            get
            {
                return _Panel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Panel1 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button7
        {
            get
            {
                return _Button7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = Button7_Click;
                if (_Button7 != null)
                {
                    _Button7.Click -= eventHandler;
                }

                _Button7 = value;
                if (_Button7 != null)
                {
                    _Button7.Click += eventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Button5
        {
            get
            {
                return _Button5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = Button5_Click;
                if (_Button5 != null)
                {
                    _Button5.Click -= eventHandler;
                }

                _Button5 = value;
                if (_Button5 != null)
                {
                    _Button5.Click += eventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Button6
        {
            get
            {
                return _Button6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = Button6_Click;
                if (_Button6 != null)
                {
                    _Button6.Click -= eventHandler;
                }

                _Button6 = value;
                if (_Button6 != null)
                {
                    _Button6.Click += eventHandler;
                }
            }
        }
    }
}
