 /*
  * Measures wall-clock time since construction and traces it in milliseconds.
  */
 using System;

namespace NTFSearch
{
    class ZeitNehmer
    {
        protected DateTime StartTime;

        public ZeitNehmer()
        {
            StartTime = DateTime.Now;
        }

        public void PrintTrace(string Text)
        {
            // StartTime is never reset, so repeated calls report cumulative time.
            TimeSpan Dauer = DateTime.Now - StartTime;
            System.Diagnostics.Trace.WriteLine(Text + ": " + Dauer.TotalMilliseconds + " ms");
        }
    }





}
