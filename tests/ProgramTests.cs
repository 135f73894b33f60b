/*
 * Runs the SetITHitWebDAVServerLicense entry point in-process with chosen arguments, then checks
 * its exit codes and that the "license" command opens the registration window.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SetITHitWebDAVServerLicense.Tests
{
    public class ProgramTests
    {
        private static int Main(params string[] args)
        {
            // Wrapping args in an object array passes it as the entry point's single string[]
            // parameter; the cast expects that entry point to return int.
            return (int)Assembly.Load("SetITHitWebDAVServerLicense").EntryPoint.Invoke(null, new object[] { args });
        }

        [Fact]
        public void LicenseShowsTheRegistrationWindow()
        {
            string title = null;
            // Idle fires once Application.Run's message loop has the form open; closing it ends
            // that loop, letting Main return.
            Application.Idle += (sender, e) =>
            {
                title = Application.OpenForms[0].Text;
                Application.OpenForms[0].Close();
            };
            Assert.Equal(0, Main("license"));
            Assert.Equal("IT Hit WebDAV Server registration", title);
        }

        [Fact]
        public void MainReturnsOneWithoutArgumentsAndZeroForOtherCommands()
        {
            Assert.Equal(1, Main());
            Assert.Equal(0, Main("help"));
        }
    }
}
