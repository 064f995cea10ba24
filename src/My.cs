using System.Drawing;

namespace WindowsApplication1.My
{
    // Visual Basic's My.Computer, from the VB runtime
    internal static class MyProject
    {
        internal static readonly Microsoft.VisualBasic.Devices.Computer Computer = new Microsoft.VisualBasic.Devices.Computer();
    }
}

namespace WindowsApplication1.My.Resources
{
    internal static class Resources
    {
        // the background art is not to be had: UtilBG.png is a blank placeholder
        internal static Bitmap UtilBG
        {
            get { return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("UtilBG.png")); }
        }
    }
}
