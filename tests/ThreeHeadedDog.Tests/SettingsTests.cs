/*
 * Covers the window's start-up state, Help About, the custom directory server check on the
 * Settings tab and the update check. The update tests start the gateway process with
 * Stubs.StartGateway before Ui.Run, because the window checks the version when it is shown and the
 * label keeps that result. Server checks set the text, then call the leave handler by reflection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ThreeHeadedDog.Tests
{
    // The start, Help, the custom directory server check and the update check
    public class SettingsTests
    {
        [Fact]
        public void MainWindowOpensWithItsTabsAndHelpAbout()
        {
            Ui.Run(form =>
            {
                // The tab order is part of the assertion, not only the set of names.
                Assert.Equal(new[] { "Welcome", "Creation", "Maintenance", "Keytab Viewer", "Groups Export", "Settings" },
                    form.Get<TabControl>("formTabs").TabPages.Cast<TabPage>().Select(page => page.Text));
                // No update server answered the check made when the window was shown
                Assert.Equal("Unable to Check Version. (1.0.0)", form.Get<Label>("thdVersionLabel").Text);

                // The About box is captured as its title and a newline with no message after it.
                Assert.Equal("About\n", Ui.Dialogs(() => form.Get<ToolStripMenuItem>("aboutToolStripMenuItem").PerformClick()).Single());
            });
        }

        // Types a server name and leaves the field
        static string CheckServer(ThreeHeadedDog form, string server)
        {
            form.Get<TextBox>("settingsServer").Text = server;
            // The message is read as soon as the call returns, so the check has to complete inside
            // the handler.
            form.Call("settingsLdapServerChange", form.Get<TextBox>("settingsServer"), EventArgs.Empty);
            return form.Get<RichTextBox>("validateSettingsCustomLdapServerMessage").Text;
        }

        [Fact]
        public void CustomServerCheckConnectsOrTurnsLookupsOff()
        {
            Ui.Run(form =>
            {
                var disable = form.Get<CheckBox>("settingsDisableValidation");
                form.Get<CheckBox>("settingsCustomLdapCheckbox").Checked = true;

                Assert.Equal("✔ Connected.", CheckServer(form, "localhost"));
                Assert.False(disable.Checked);

                // A failed connection ticks the disable-validation box, which in turn leaves the
                // search and group buttons disabled.
                Assert.Equal("✘ Disconnected.", CheckServer(form, "nowhere.invalid"));
                Assert.True(disable.Checked);
                Assert.False(form.Get<Button>("searchButton").Enabled);
                Assert.False(form.Get<Button>("getGroupsButton").Enabled);
            });
        }

        [Fact]
        public void CustomServerCheckBindsWithTheGivenCredentials()
        {
            Ui.Run(form =>
            {
                form.Get<CheckBox>("settingsCustomLdapCheckbox").Checked = true;
                // With integrated auth off, the check binds with the username and password fields.
                form.Get<CheckBox>("settingsEnableIntegratedAuth").Checked = false;
                form.Get<TextBox>("settingsUsername").Text = "CN=Administrator,CN=Users,DC=corp,DC=example";

                form.Get<TextBox>("settingsPassword").Text = "Passw0rd";
                Assert.Equal("✔ Connected.", CheckServer(form, "localhost"));

                // Keeping the server the same while changing only the password shows that the bind
                // really uses the password.
                form.Get<TextBox>("settingsPassword").Text = "wrong";
                Assert.Equal("✘ Disconnected.", CheckServer(form, "localhost"));
            });
        }

        [Fact]
        public void CheckForUpdatesOffersANewerVersion()
        {
            // The using block stops the gateway only after Ui.Run returns, and Ui.Run returns only
            // once the window's thread has ended.
            using (Stubs.StartGateway("9.2.0.0"))
            {
                Ui.Run(form =>
                {
                    string question = Ui.Dialogs(() => form.Get<ToolStripMenuItem>("checkForUpdatesToolStripMenuItem").PerformClick()).Single();
                    // The question ends with a space after the question mark, which the expected
                    // text must keep.
                    Assert.Equal("New Version Detected\nDownload the new version (9.2.0.0)? ", question);
                    Assert.Equal("Update Available! Get Version 9.2.0.0", form.Get<Label>("thdVersionLabel").Text);
                });
            }
        }

        [Fact]
        public void CheckForUpdatesWithTheSameVersionFindsNone()
        {
            using (Stubs.StartGateway("1.0.0.0"))
            {
                Ui.Run(form =>
                {
                    // The server sends four version parts, yet the label shows three, so equal
                    // versions give the plain label at start-up.
                    Assert.Equal("Version 1.0.0", form.Get<Label>("thdVersionLabel").Text);
                    // Clicking the label runs the same check through its click handler.
                    string answer = Ui.Dialogs(() => form.Call("checkVersion_Click", form.Get<Label>("thdVersionLabel"), EventArgs.Empty)).Single();
                    Assert.Equal("No Updates Found\nYou are running the latest version.", answer);
                });
            }
        }
    }
}
