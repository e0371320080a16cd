/*
 * Shared settings held as static, settable properties in nested static classes: numeric limits, a
 * version string, and a validity window running from today's date to a fixed end date.
 */
using System;
using System.Windows.Forms;

namespace RENRALIN
{
    class Variables
    {
        public Variables()
        {
        }

        public static class CFDI
        {
            public static int TopeCFDI { get; set; } = 5000;
            public static int TopeCFDIC { get; set; } = 500;
            public static int TopeCFDIN { get; set; } = 100;
            public static string Version { get; set; } = "40";
        }

        public static class PBC
        {
            public static int CFDIsPBC { get; set; } = 5000;
        }

        public static class Activos
        {
            /// <summary>
            /// The leading zero does not make this octal, since C# has none, so the value is 50.
            /// </summary>
            public static int TopeActivos { get; set; } = 050;
        }

        public static class Vigencia
        {
            /// <summary>
            /// Set once, when the class is first used, so it does not advance if the program runs
            /// past midnight.
            /// </summary>
            public static DateTime Hoy { get; set; } = DateTime.Today;
            public static DateTime Max { get; set; } = new DateTime(2026, 12, 31);
        }
    }
}
