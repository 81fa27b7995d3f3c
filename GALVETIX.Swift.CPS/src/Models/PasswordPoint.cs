/*
 * Pairs a date string with an arbitrary code object; both are plain settable properties assigned
 * by the constructor.
 */
using System;
using System.Linq;

namespace GALVETIX.Swift.CPS.Models
{
    public class PasswordPoint
    {
        private String from = "";
        private Object kod;
        public PasswordPoint(String _date, Object _password) { Date = _date; Kod = _password; }

        public String Date { get { return from; } set { from = value; } }

        public Object Kod
        {
            get { return kod; }
            set { kod = value; }
        }
    }
}
