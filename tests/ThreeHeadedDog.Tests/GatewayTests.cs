using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace ThreeHeadedDog.Tests
{
    // Groups Export and the Web Gateway REST API, against the directory and the gateway stand-in
    public class GatewayTests
    {
        static void Settings(ThreeHeadedDog form, string password)
        {
            form.Get<TextBox>("textBoxMWGuri").Text = "http://127.0.0.1:" + Ui.GatewayPort;
            form.Get<TextBox>("textBoxRESTuser").Text = Stubs.RestUser;
            form.Get<TextBox>("textBoxRESTpassword").Text = password;
        }

        [Fact]
        public void SearchGroupsListsEachGroupWithItsSidAndExportsTheList()
        {
            Ui.Run(form =>
            {
                // The filter matches two groups, each listed in groupList as its name, two spaces
                // and its SID in parentheses, one per line.
                form.Get<TextBox>("groupsFilterInput").Text = "Internet|Web Filter";
                form.Press("getGroupsButton");

                Assert.Equal("Internet Users  (S-1-5-21-1004336348-1177238915-682003330-1105)\nWeb Filter Admins  (S-1-5-21-1004336348-1177238915-682003330-1106)",
                    form.Get<RichTextBox>("groupList").Text.Replace("\r\n", "\n").Trim());
                string lists = form.Get<RichTextBox>("groupsXmlOutput").Text;
                Assert.StartsWith("<libraryContent>", lists);
                Assert.Contains("value='S-1-5-21-1004336348-1177238915-682003330-1105'/>", lists);
                Assert.Contains("value= 'Web Filter Admins' />", lists);
                Assert.EndsWith("</libraryContent>", lists.Trim());
                // restApiXmlOutput holds one listEntry per group found, so two here.
                Assert.Equal(2, Regex.Matches(form.Get<RichTextBox>("restApiXmlOutput").Text, "<listEntry>").Count);
                Assert.True(form.Get<Button>("groupsUpload").Enabled);

                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
                // The empty result means the export showed no message, and the file at the given
                // path holds the groupsXmlOutput text plus one newline.
                Assert.Empty(Ui.Dialogs(() => form.Press("groupsExportButton"), file));
                Assert.Equal(lists + Environment.NewLine, File.ReadAllText(file));
                File.Delete(file);

                // Names with & and ' keep the list a valid XML document
                form.Get<TextBox>("groupsFilterInput").Text = "Sales|CEO";
                form.Press("getGroupsButton");
                var document = new XmlDocument();
                // LoadXml throws on malformed XML, so passing it shows & and ' were escaped, and
                // the XPath query returns the decoded names in order.
                document.LoadXml(form.Get<RichTextBox>("groupsXmlOutput").Text);
                Assert.Equal(new[] { "Sales & Marketing", "CEO's Office" },
                    document.SelectNodes("//configurationProperty[@key='value']/@value").Cast<XmlNode>().Select(value => value.Value));

                form.Get<TextBox>("groupsFilterInput").Text = "Printers";
                // A filter that matches no group shows the placeholder text, empties the REST XML
                // and disables the upload button.
                form.Press("getGroupsButton");
                Assert.Equal("No Groups Returned", form.Get<RichTextBox>("groupList").Text);
                Assert.Equal("", form.Get<RichTextBox>("restApiXmlOutput").Text);
                Assert.False(form.Get<Button>("groupsUpload").Enabled);
            });
        }

        [Fact]
        public void UploadCreatesTheListThenUpdatesIt()
        {
            using (Stubs.StartGateway("1.0.0.0"))
            {
                Ui.Run(form =>
                {
                    Settings(form, Stubs.RestPassword);
                    form.Get<TextBox>("groupsFilterInput").Text = "Internet";
                    form.Press("getGroupsButton");
                    // No dialog means the upload succeeded, and the message box then reports the
                    // logout.
                    Assert.Empty(Ui.Dialogs(() => form.Press("groupsUpload")));
                    Assert.Equal("✔ Logout successful.", form.Get<RichTextBox>("uploadToMwgMessage").Text.Trim());

                    form.Get<TextBox>("groupsFilterInput").Text = "Internet|Web Filter";
                    form.Press("getGroupsButton");
                    // The second upload sends two groups to the same list name.
                    Assert.Empty(Ui.Dialogs(() => form.Press("groupsUpload")));
                });

                // One list, made by the first upload and replaced by the second
                string found = Stubs.GatewayGet("/Konfigurator/REST/list?name=Kerberos:%20Group%20ID%20to%20Group%20Name%20Mapping");
                // The list is found by its URL-encoded name, and the text inside the first id tag
                // is used to fetch the whole list.
                string id = Regex.Match(found, "<id>(.*?)</id>").Groups[1].Value;
                // A single entry shows that the second upload did not create a second list.
                Assert.Single(Regex.Matches(found, "<entry>"));
                string list = Stubs.GatewayGet("/Konfigurator/REST/list/" + id);
                Assert.Contains("<id>" + id + "</id>", list);
                Assert.Contains("value='Internet Users'/>", list);
                // Both groups present shows that the list now holds the content of the second
                // upload.
                Assert.Contains("value='Web Filter Admins'/>", list);
            }

            // With the gateway gone the upload reports the error
            Ui.Run(form =>
            {
                Settings(form, Stubs.RestPassword);
                form.Press("getGroupsButton");
                // The server is disposed by now, so the error names the base URL; the caption ends
                // with \n and each message line with \r\n.
                Assert.StartsWith("REST Error\nError reading from MWG\r\nURL: http://127.0.0.1:" + Ui.GatewayPort + "\r\n", Ui.Dialogs(() => form.Press("groupsUpload")).Single());
            });
        }

        [Fact]
        public void TestConnectionLogsInWithTheRestCredentials()
        {
            using (Stubs.StartGateway("1.0.0.0"))
            {
                Ui.Run(form =>
                {
                    Settings(form, Stubs.RestPassword);
                    // The caption is empty, so the expected string begins with \n.
                    Assert.Equal("\nTest Successful", Ui.Dialogs(() => form.Press("settingsTestREST")).Single());

                    Settings(form, "wrong");
                    string error = Ui.Dialogs(() => form.Press("settingsTestREST")).Single();
                    // A wrong password yields Unauthorized, with the login URL in the message.
                    Assert.StartsWith("REST Error\nError reading from MWG\r\nURL: http://127.0.0.1:" + Ui.GatewayPort + "/Konfigurator/REST/login\r\nStatus: Unauthorized\r\n", error);

                    form.Get<TextBox>("textBoxMWGuri").Text = "gateway.corp.example";
                    // A URL without a scheme still ends in the same error dialog, with the login
                    // path appended to the text as typed.
                    Assert.StartsWith("REST Error\nError reading from MWG\r\nURL: gateway.corp.example/Konfigurator/REST/login\r\n", Ui.Dialogs(() => form.Press("settingsTestREST")).Single());

                    form.Get<TextBox>("textBoxRESTpassword").Text = "";
                    // An empty REST password is caught before any request is sent, with its own
                    // message.
                    Assert.Equal("\nFill in your MWG credentials.", Ui.Dialogs(() => form.Press("settingsTestREST")).Single());
                });
            }
        }
    }
}
