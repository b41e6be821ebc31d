/*
 * Looks up a named list over a REST endpoint and keeps the settings controls in step with their
 * checkboxes. MwgCheckForList sends a GET that reuses the form's shared cookie container, reads
 * the first entry id from the returned XML, reports the outcome in uploadToMwgMessage, and returns
 * that id or an empty string. The checkbox handlers swap text between visible fields and hidden
 * holder fields, so values typed earlier come back when a box is toggled again. Dispose releases
 * the designer components before the base form is disposed.
 */
namespace ThreeHeadedDog
{
    using System.CodeDom.Compiler;
    using System.Windows.Forms;
    using ThreeHeadedDogExtensions;

    public partial class ThreeHeadedDog : Form
    {
        /// <summary>
        /// Returns the id of the first matching entry. An empty string covers both "list not found"
        /// and "request failed"; only the message box shown on failure tells them apart.
        /// </summary>
        private string MwgCheckForList(string listname)
        {
            // The proxy is switched off for this client, and this.cookies is shared, so cookies
            // from earlier requests are sent with this one and any new cookies are kept.
            using (var client =
                new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler {
                    UseProxy = false,
                    CookieContainer = this.cookies
                }))
            {
                // The Uri constructor throws if the text box does not hold an absolute URI. The
                // relative path below is resolved against this base address.
                client.BaseAddress = new System.Uri(this.textBoxMWGuri.Text);
                // The name is escaped, so "my list" is sent as "my%20list". Reading .Result blocks
                // the UI thread until the response arrives.
                var response = client.GetAsync("/Konfigurator/REST/list?name=" + System.Uri.EscapeDataString(listname)).Result;
                if (response.IsSuccessStatusCode)
                {
                    var doc = new System.Xml.XPath.XPathDocument(
                        new System.IO.StringReader(response.Content.ReadAsStringAsync().Result)
                        );
                    var navigator = doc.CreateNavigator();
                    // The XPath has no namespace prefixes, so it matches only elements that carry
                    // no XML namespace.
                    const string myid = "/feed/entry/id/text()";
                    try
                    {
                        // When nothing matches, SelectSingleNode returns null and reading .Value
                        // throws. The bare catch below treats that, or any other exception, as a
                        // missing list.
                        var existingSet = navigator.SelectSingleNode(myid).Value;
                        this.uploadToMwgMessage.Clear();
                        this.uploadToMwgMessage.AppendText("✔ Found list: " + existingSet, System.Drawing.Color.Green);

                        return existingSet;
                    }
                    catch
                    {
                        this.uploadToMwgMessage.Clear();
                        this.uploadToMwgMessage.AppendText("✔ List not found, creating a new one.", System.Drawing.Color.Green);

                        return "";
                    }
                }

                var errorMessage = "Error reading from MWG\r\n";
                // The list name appears unescaped here, unlike in the request, so the dialog shows
                // it as the user typed it.
                errorMessage = errorMessage + "URL: " + this.textBoxMWGuri.Text + "/Konfigurator/REST/list?name=" + listname + "\r\n";
                errorMessage = errorMessage + "Status: " + response.StatusCode + "\r\n";
                errorMessage += "\r\nMake sure:\r\n";
                errorMessage += " -REST interface is enabled.\r\n";
                errorMessage += " -Allow multiple logins per login-name is enabled.\r\n";
                errorMessage += " -User is assigned to a role that is REST-Interface accessible.\r\n";
                errorMessage += " -Username and password are correct.\r\n";
                // The dialog is modal, and the method returns an empty string only after the user
                // closes it.
                System.Windows.Forms.MessageBox.Show(errorMessage, "REST Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return "";
            }
        }

        /// <summary>
        /// Checking the box marks all four status fields as disconnected and disables the search
        /// and group controls. Unchecking it clears the status text and re-enables those controls,
        /// but does not run validation again.
        /// </summary>
        private void settingsDisableValidation_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.settingsDisableValidation.Checked)
            {
                this.validateDomainStatus.Clear();
                this.validateDomainStatus.AppendText("✘ Disconnected from domain.", System.Drawing.Color.Red);

                this.validateDomainStatus2.Clear();
                this.validateDomainStatus2.AppendText("✘ Disconnected from domain.", System.Drawing.Color.Red);

                this.validateDomainStatus3.Clear();
                this.validateDomainStatus3.AppendText("✘ Disconnected from domain.", System.Drawing.Color.Red);

                this.validateSettingsCustomLdapServerMessage.Clear();
                this.validateSettingsCustomLdapServerMessage.AppendText("✘ Disconnected.", System.Drawing.Color.Red, false);

                this.searchButton.Enabled = false;
                this.searchInput.Enabled = false;
                this.searchToolCreated.Enabled = false;
                this.groupsFilterInput.Enabled = false;
                this.getGroupsButton.Enabled = false;
            }
            else
            {
                this.validateDomainStatus.Clear();
                this.validateDomainStatus2.Clear();
                this.validateDomainStatus3.Clear();
                this.validateSettingsCustomLdapServerMessage.Clear();

                this.searchButton.Enabled = true;
                this.searchInput.Enabled = true;
                this.searchToolCreated.Enabled = true;
                this.groupsFilterInput.Enabled = true;
                this.getGroupsButton.Enabled = true;
            }
        }
        /// <summary>
        /// The holder fields keep the typed credentials. Unchecking stores them there, then resets
        /// the user to settingsOrigUsernameHidden and blanks the password. Checking again restores
        /// the stored pair.
        /// </summary>
        private void useBasicAuth_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.useBasicAuth.Checked)
            {
                this.useBasicAuthGroup.Enabled = true;
                this.proxyBasicAuthUser.Text = this.proxyBasicAuthUserHolder.Text;
                this.proxyBasicAuthPass.Text = this.proxyBasicAuthPassHolder.Text;
            }
            else
            {
                this.useBasicAuthGroup.Enabled = false;
                this.proxyBasicAuthUserHolder.Text = this.proxyBasicAuthUser.Text;
                this.proxyBasicAuthPassHolder.Text = this.proxyBasicAuthPass.Text;
                this.proxyBasicAuthUser.Text = this.settingsOrigUsernameHidden.Text;
                this.proxyBasicAuthPass.Text = "";
            }
        }

        /// <summary>
        /// When the system proxy is used, the custom address is moved into its holder and blanked.
        /// Unchecking brings it back.
        /// </summary>
        private void useSystemProxy_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.useSystemProxy.Checked)
            {
                this.proxySettingsGroup.Enabled = false;
                this.proxyCustomAddressHolder.Text = this.proxyCustomAddress.Text;
                this.proxyCustomAddress.Text = "";
            }
            else
            {
                this.proxySettingsGroup.Enabled = true;
                this.proxyCustomAddress.Text = this.proxyCustomAddressHolder.Text;
            }

        }
        /// <summary>
        /// components is released only when disposing is true, meaning Dispose was called directly
        /// rather than from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
