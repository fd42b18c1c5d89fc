/*
 * Tests start the Program assembly through its entry point and check its exit codes for no
 * argument, an unknown argument and "license", and that "license" shows a window titled
 * Registration Wizard.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SetITHitWebDAVServerLicense
{
    public class ProgramTests
    {
        static object Run(params string[] args)
        {
            return Assembly.Load("Program").EntryPoint.Invoke(null, new object[] { args });
        }

        [Fact]
        public void NoArgumentReturnsOneAndAnotherArgumentZero()
        {
            Assert.Equal(1, Run());
            Assert.Equal(0, Run("other"));
        }

        [Fact]
        public void LicenseOpensTheWizard()
        {
            string title = null;
            // Fires when the modal dialog's message loop goes idle; it records the first open
            // form's title and closes it, so ShowDialog returns and Run finishes.
            EventHandler close = (sender, e) =>
            {
                if (Application.OpenForms.Count > 0)
                {
                    title = Application.OpenForms[0].Text;
                    Application.OpenForms[0].Close();
                }
            };
            Application.Idle += close;
            try
            {
                Assert.Equal(0, Run("license"));
            }
            finally
            {
                // Unhooked in finally, so a failed run leaves no handler closing forms in later
                // tests.
                Application.Idle -= close;
            }
            Assert.Equal("Registration Wizard", title);
        }
    }
}
