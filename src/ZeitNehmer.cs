 using System;

namespace NTFSearch
{
    class ZeitNehmer
    {
        /// <summary>
        /// Holds a boxed DateTime, so cast back to DateTime before use.
        /// </summary>
        protected ValueType StartTime;

        public ZeitNehmer()
        {
            DateTime AktTime = DateTime.Now;
            StartTime = AktTime;
        }

        public void PrintTrace(string Text)
        {
            TimeSpan Dauer = DateTime.Now - (DateTime)StartTime;
            System.Diagnostics.Trace.WriteLine(Text + ": " + Dauer.TotalMilliseconds + " ms");
        }
    }





}
