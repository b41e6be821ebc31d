/*
 * Drives the Maintenance tab through Ui.Run, where each test gets a fresh window on its own STA
 * thread, sets controls by field name and presses buttons after their tab is selected. Ui.Dialogs
 * records every modal window a click opens as its title, a newline, then its text, so expected
 * strings begin with the dialog title. The search tests read accounts already held by the
 * directory server the window queries. Each of them unticks the tool-created box before searching,
 * since while ticked it fills the search input with its own text.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ThreeHeadedDog.Tests
{
    // The Maintenance tab: the SPN commands, the account search and its details
    public class MaintenanceTests
    {
        [Fact]
        public void AddSpnShowsTheSetspnCommands()
        {
            Ui.Run(form =>
            {
                form.Get<TextBox>("usernameResult").Text = "svc-mwg-kerb01";
                form.Get<TextBox>("detailsAddSpnInput").Text = "vip.corp.example";

                // Single fails the test unless the click opened exactly one dialog, the generated
                // syntax.
                string syntax = Ui.Dialogs(() => form.Press("addSpnBtn")).Single();

                // For each of the HTTP and RCMD service classes the text holds a query command and
                // an add command, each block ending in a blank CRLF line. The SPN is the class, a
                // slash and the host typed in detailsAddSpnInput, and the account comes from
                // usernameResult.
                Assert.Equal("Generated Syntax\n"
                    + "# Check for duplicate HTTP Proxy SPN\r\nsetspn -Q HTTP/vip.corp.example\r\n\r\n"
                    + "# Add HTTP Proxy SPN\r\nsetspn -A HTTP/vip.corp.example svc-mwg-kerb01\r\n\r\n"
                    + "# Check for duplicate SOCKS Proxy SPN\r\nsetspn -Q RCMD/vip.corp.example\r\n\r\n"
                    + "# Add SOCKS Proxy SPN\r\nsetspn -A RCMD/vip.corp.example svc-mwg-kerb01\r\n\r\n", syntax);
            });
        }

        [Fact]
        public void RemoveSpnShowsTheSetspnCommandOnlyForASelectedSpn()
        {
            Ui.Run(form =>
            {
                var spns = form.Get<ListBox>("spnResult");
                form.Get<TextBox>("usernameResult").Text = "svc-mwg-kerb01";
                spns.Items.AddRange(new object[] { "HTTP/mwg1.corp.example", "RCMD/mwg1.corp.example" });

                // With no SPN selected the button opens no window at all, so the list is empty
                // rather than holding an error message.
                Assert.Empty(Ui.Dialogs(() => form.Press("removeSpnBtn")));

                // Index 1 picks the RCMD entry, which is the SPN the -D command must then name.
                spns.SelectedIndex = 1;
                string syntax = Ui.Dialogs(() => form.Press("removeSpnBtn")).Single();
                Assert.Equal("Generated Syntax\n# Delete the SPN\r\nsetspn -D RCMD/mwg1.corp.example svc-mwg-kerb01\r\n\r\n", syntax);
            });
        }

        /// <summary>
        /// Fills the search box, clicks search and returns the result list; the string cast throws
        /// if the list holds anything other than strings.
        /// </summary>
        static string[] Search(ThreeHeadedDog form, string text)
        {
            form.Get<TextBox>("searchInput").Text = text;
            form.Press("searchButton");
            return form.Get<ListBox>("resultsBox").Items.Cast<string>().ToArray();
        }

        [Fact]
        public void SearchFindsAccountsByNameAndBySpn()
        {
            Ui.Run(form =>
            {
                form.Get<CheckBox>("searchToolCreated").Checked = false;

                Assert.Equal(new[] { "svc-intranet" }, Search(form, "svc-intranet"));
                // A search by SPN returns the account that owns it, not the SPN itself.
                Assert.Equal(new[] { "svc-mwg-kerb01" }, Search(form, "HTTP/proxy.corp.example"));
                // An unknown name leaves the list empty, so results from earlier searches are not
                // kept.
                Assert.Empty(Search(form, "svc-nobody"));
            });
        }

        [Fact]
        public void ToolCreatedBoxListsTheAccountsThisToolMade()
        {
            Ui.Run(form =>
            {
                var toolCreated = form.Get<CheckBox>("searchToolCreated");
                var input = form.Get<TextBox>("searchInput");
                toolCreated.Checked = false;
                // The typed text is set while the box is unticked, so it is the text the later
                // untick searches with again.
                input.Text = "svc-sql";

                // Ticking both replaces the input text and runs the search, with no press of the
                // search button.
                toolCreated.Checked = true;
                Assert.Equal("Created by ZenleRen Kerberos Tool", input.Text);
                Assert.Equal(new object[] { "svc-mwg-kerb01" }, form.Get<ListBox>("resultsBox").Items.Cast<object>());

                // Unticking searches again with the text typed before
                toolCreated.Checked = false;
                Assert.Equal(new object[] { "svc-sql" }, form.Get<ListBox>("resultsBox").Items.Cast<object>());
            });
        }

        [Fact]
        public void SelectingAResultFillsTheDetailsThatSaveToText()
        {
            Ui.Run(form =>
            {
                form.Get<CheckBox>("searchToolCreated").Checked = false;
                Search(form, "svc-mwg-kerb01");

                // Setting SelectedIndex alone loads the details below; no click is needed.
                form.Get<ListBox>("resultsBox").SelectedIndex = 0;

                Assert.Equal("svc-mwg-kerb01", form.Get<TextBox>("usernameResult").Text);
                Assert.Equal("Created by ZenleRen Kerberos Tool", form.Get<TextBox>("descResult").Text);
                Assert.Equal("CN=Web Gateway Kerberos,CN=Managed Service Accounts,DC=corp,DC=example", form.Get<TextBox>("dnResult").Text);
                Assert.Equal("Web Gateway Kerberos", form.Get<TextBox>("nameResult").Text);
                Assert.Equal("3", form.Get<TextBox>("versionResult").Text);
                Assert.Equal("24", form.Get<TextBox>("detailsKeyTypesResult").Text);
                Assert.Equal("svc-mwg-kerb01@corp.example", form.Get<TextBox>("upnResult").Text);
                // The creation time depends on when the directory entry was made, so only its
                // presence is checked.
                Assert.NotEqual("", form.Get<TextBox>("createdResult").Text);
                Assert.Equal(new object[] { "HTTP/mwg1.corp.example", "RCMD/mwg1.corp.example", "HTTP/proxy.corp.example" }, form.Get<ListBox>("spnResult").Items.Cast<object>());

                // A fresh GUID name in the temp folder keeps one run from reading another's file.
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
                // Passing the file makes Dialogs answer the Save dialog, and Empty checks that no
                // other window, such as an error box, opened.
                Assert.Empty(Ui.Dialogs(() => form.Press("resultToTxtBtn"), file));
                string[] saved = File.ReadAllLines(file);
                File.Delete(file);
                Assert.Equal("sAMAccountName: svc-mwg-kerb01", saved[0]);
                // The file has one attribute per line: the account name first, and the SPNs joined
                // by commas at index 8.
                Assert.Equal("servicePrincipalName: HTTP/mwg1.corp.example, RCMD/mwg1.corp.example, HTTP/proxy.corp.example", saved[8]);

                // An account without the newer attributes clears the old ones
                Search(form, "svc-sql");
                // Selecting the new result must overwrite every detail box, so a version left over
                // from the previous account would fail the check below.
                form.Get<ListBox>("resultsBox").SelectedIndex = 0;
                Assert.Equal("svc-sql", form.Get<TextBox>("usernameResult").Text);
                Assert.Equal("", form.Get<TextBox>("versionResult").Text);
                Assert.Equal("Some attributes might not appear because this is running on a DC.", form.Get<RichTextBox>("runningOnDcMessage").Text);
                Assert.Equal(new object[] { "MSSQLSvc/sql01.corp.example:1433" }, form.Get<ListBox>("spnResult").Items.Cast<object>());
            });
        }
    }
}
