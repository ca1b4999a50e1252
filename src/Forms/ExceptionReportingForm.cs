using System;
using System.Windows.Forms;

namespace BrateTro.WinLaunch.Forms
{
    public class ExceptionReportingForm : Form
    {
        public ExceptionReportingForm(Exception exception)
        {
        }
    }
}
