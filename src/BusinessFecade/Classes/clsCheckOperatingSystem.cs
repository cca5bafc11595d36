using System;

namespace FatawaeRazaviya.BusinessFecade.Classes
{
    /// <summary>
    /// Tells whether the operating system is 64-bit, which decides the OLE DB provider.
    /// </summary>
    public class clsCheckOperatingSystem
    {
        private clsCheckOperatingSystem()
        {
        }

        public static Boolean Is64BitOperatingSystem
        {
            get { return Environment.Is64BitOperatingSystem; }
        }
    }
}
