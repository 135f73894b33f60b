// Stand-in for IT Hit's ITHit.WebDAV.Server.Wizard.dll: it registers nothing and accepts no key.
using System.Windows.Forms;

namespace ITHit.WebDAV.Server.Wizard5_5_3491_12
{
    public static class WebDavWizard
    {
        public static void RegistrationRun()
        {
            var form = new Form { Text = "IT Hit WebDAV Server registration" };
            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom };
            ok.Click += (sender, e) => MessageBox.Show("The license key is refused.");
            form.Controls.Add(new TextBox { Multiline = true, Dock = DockStyle.Fill });
            form.Controls.Add(ok);
            Application.Run(form);
        }
    }
}
