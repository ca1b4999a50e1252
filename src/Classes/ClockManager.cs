using BrateTro.WinLaunch.Forms;

namespace BrateTro.WinLaunch.Classes
{
    public class ClockManager
    {
        private static readonly ClockManager PrivateInstance = new ClockManager();

        public static ClockManager Instance()
        {
            return PrivateInstance;
        }

        public void SetBarForm(BarForm barForm)
        {
        }
    }
}
