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
    }





}
