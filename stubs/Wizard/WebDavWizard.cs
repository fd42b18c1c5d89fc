// Stand-in for the registration wizard, which is outside code and can't be had: it shows one
// plain window and returns when it is closed. It registers nothing, asks for no licence and
// makes no key.
using System.Windows.Forms;

namespace ITHit.WebDAV.Server.Wizard5_8_3741_11
{
    public static class WebDavWizard
    {
        public static void RegistrationRun()
        {
            using (Form form = new Form())
            {
                form.Text = "Registration Wizard";
                form.ShowDialog();
            }
        }
    }
}
