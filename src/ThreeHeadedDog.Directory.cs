using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.Net.Http;
using System.Security.Principal;
using System.Diagnostics;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using ThreeHeadedDogExtensions;

namespace ThreeHeadedDog
{
    // Validate form input before submitting
    public partial class ThreeHeadedDog : Form
    {
        // What runs when a form field changes
        private void validation_rules(object sender, EventArgs e)
        {
            // Find sender's tag type
            string senderTag = Convert.ToString(sender.GetType().GetProperty("Tag").GetValue(sender, null));

            // Clear error messages
            validateFormMessage.Clear();

            // Validate username
            if (senderTag == "user")
            {
                validate_user(sender, e, senderTag);
            }
            // Validate CN
            else if (senderTag == "cn")
            {
                validate_cn(sender, e, senderTag);
            }
            // Validate DN
            else if (senderTag == "dn")
            {
                validate_dn(sender, e, senderTag);
            }
            // Validate SPN
            else if (senderTag == "spn")
            {
                validate_spn(sender, e, senderTag);
            }
            // Validate alt SPNs
            else if (senderTag == "altspns")
            {
                validate_alt_spns(sender, e, senderTag);
            }
            // Validate REALM
            else if (senderTag == "realm")
            {
                validate_realm(sender, e, senderTag);
            }
            // Validate Passwords
            else if (senderTag == "password")
            {
                validate_password(sender, e, senderTag);
            }
            else
            {
                // Run rules against all fields
                bool cnGood = validate_cn(sender, e, "cn");
                // CN is checked first, so if the directory cannot be reached there, ldapExists
                // ticks settingsDisableValidation and the checks after it report "Could not check"
                // without trying the directory again.
                bool spnGood = validate_spn(sender, e, "spn");
                bool realmGood = validate_realm(sender, e, "realm");
                bool pathGood = validate_dn(sender, e, "dn");
                bool usernameGood = validate_user(sender, e, "user");
                bool passwordGood = validate_password(sender, e, "password");
                bool altSpnsGood = validate_alt_spns(sender, e, "altspns");

                // Clear form validation message
                validateFormMessage.Clear();

                // Add any form errors to the list
                var Errors = new List<string>();

                // Tell the user if they have any remaining errors
                if (cnGood == false) { Errors.Add("Check CN"); }
                if (spnGood == false) { Errors.Add("Check SPN"); }
                if (realmGood == false) { Errors.Add("Check Realm"); }
                if (pathGood == false) { Errors.Add("Check Path"); }
                if (usernameGood == false) { Errors.Add("Check Username"); }
                if (passwordGood == false) { Errors.Add("Check Password"); }
                if (altSpnsGood == false) { Errors.Add("Check Alt SPNs"); }


                if (Errors.Count > 0)
                {
                    // Failed checks are joined into one line, e.g. CN and Path failing gives "✘
                    // Check CN, Check Path".
                    string errorsString = string.Join(", ", Errors.ToArray());
                    validateFormMessage.AppendText("✘ " + errorsString, Color.Red, false);
                }
            }
        }

        // Passwords
        private bool validate_password(object sender, EventArgs e, string classType = "password")
        {
            // Use this to tell the rules function that this test passed
            bool goodInput = false;

            // Clear the validate messages box
            validatePasswordMessage.Clear();

            string passwd1 = password1Input.Text;
            string passwd2 = password2Input.Text;

            // Validate input
            if (generatePasswd.Checked == false)
            {
                // Make sure both passwords match and we at least have 6 characters
                if (passwd1 != passwd2)
                {
                    // Update Validate Password box
                    validatePasswordMessage.AppendText("✘ Passwords don't match.", Color.Red, true);
                }
                else if (passwd1.Length < 6)
                {
                    validatePasswordMessage.AppendText("✘ Not strong enough.", Color.Red, true);
                }
                else
                {
                    validatePasswordMessage.AppendText("✔ Password all good.", Color.Green, true);
                    goodInput = true;
                }
            }
            // Generating a strong password, so need to check length
            else
            {
                // Make sure the input is long enough
                if (passwd1.Length > 15)
                {
                    validatePasswordMessage.AppendText("✔ Password all good.", Color.Green, true);
                    goodInput = true;
                }
            }
            
            // Return results
            return goodInput;
        }

        // w00t! Look at this username
        private bool validate_user(object sender, EventArgs e, string classType = "user")
        {
            // Use this to tell the rules function that this test passed
            bool goodInput = false;

            // Clear the validate messages box
            validateUsernameMessage.Clear();

            // Make sure the username will fit in Active Directory
            string username = usernameInput.Text;

            // Test length
            if (username.Length > 20)
            {
                validateUsernameMessage.AppendText("✘ Too long.", Color.Red, true);
            }
            else
            {
                // Validate regex
                Regex regex = new Regex(@"^[a-zA-Z][a-zA-Z0-9\-\.\ ]{4,18}[a-zA-Z0-9]$");
                // Usernames must be 6 to 20 characters long, start with a letter, end with a
                // letter or digit, and use only letters, digits, '-', '.' and spaces in between.
                // "svc.web01" passes; "ab" and "1svc" do not.
                if (!regex.IsMatch(username))
                {
                    validateUsernameMessage.AppendText("✘ Contains illegal characters.", Color.Red, true);
                }
                // Only we can prevent LDAP forest fires
                else if (settingsDisableValidation.Checked)
                {
                    validateUsernameMessage.AppendText("❗  Could not check Username.", Color.Gray, true);
                }
                // Ok, now see if the variable returns a result when we try to search LDAP
                else if (!ldapExists(username, classType))
                {
                    // Update Validate Username box
                    goodInput = true;

                    // If we didn't check LDAP, tell the user
                    if (validateDomainStatus.Text != "")
                    {
                        validateUsernameMessage.AppendText("❗  Could not check Username.", Color.Orange, true);
                    }
                    else
                    {
                        validateUsernameMessage.AppendText("✔ Username is available.", Color.Green, true);
                    }
                }
                else
                {
                    validateUsernameMessage.AppendText("✘ Username already exists.", Color.Red, true);
                }
            }

            // Return results
            return goodInput;
        }

        // REALM
        private bool validate_realm(object sender, EventArgs e, string classType = "realm")
        {
            // Use this to tell the rules function that this test passed
            bool goodInput = false;

            // Clear the validate messages box
            validateDomainMessage.Clear();

            if (!DoesItResolve(realmInput.Text))
            {
                validateDomainMessage.AppendText("✘ Domain is not resolvable.", Color.Red, true);
            }
            else
            {
                validateDomainMessage.AppendText("✔ Domain is resolvable.", Color.Green, true);
                goodInput = true;
            }

            return goodInput;
        }

        // Alt SPNs
        private bool validate_alt_spns(object sender, EventArgs e, string classType = "altspns")
        {
            // Use this to tell the rules function that this test passed
            bool goodInput = true;

            // Make sure the input is a FQDN for a server
            string alt_spns = altSpnInput.Text;

            // Don't validate unless we have input
            if (alt_spns != "")
            {

                // Clear the validate messages box
                validateExtraSpnsMessage.Clear();

                // Hide any previous shameful results
                altSpnHint.Visible = false;

                // Split out any provided values
                var spns = alt_spns.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

                // Loop and validate each entry
                foreach (var spn in spns)
                {
                    // Create a variable to store each SPN
                    string final_spn = "";

                    // Just HTTP
                    final_spn = string.Format("HTTP/{0}", spn);
                    if (settingsDisableValidation.Checked)
                    {
                        validateExtraSpnsMessage.AppendText("❗  Could not check SPN (" + final_spn + ").", Color.Gray, true);
                    }
                    else if (ldapExists(final_spn, "spn"))
                    {
                        validateExtraSpnsMessage.AppendText("✘ SPN is taken (" + final_spn + ").", Color.Red, true);
                        // One taken SPN fails the whole field, but the remaining hosts are still
                        // checked and listed.
                        goodInput = false;
                    }
                    // If we didn't check LDAP, tell the user
                    else if (validateDomainStatus.Text != "")
                    {
                        validateExtraSpnsMessage.AppendText("❗  Could not check SPN (" + final_spn + ").", Color.Orange, true);
                    }
                    else
                    {
                        validateExtraSpnsMessage.AppendText("✔ SPN is available (" + final_spn + ").", Color.Green, true);
                    }

                    // SOCKS SPN
                    if (enableSocksSpns.Checked == true)
                    {
                        // Set SPN string
                        final_spn = string.Format("RCMD/{0}", spn);

                        // Check if value exists
                        if (settingsDisableValidation.Checked)
                        {
                            validateExtraSpnsMessage.AppendText("❗  Could not check SPN (" + final_spn + ").", Color.Gray, true);
                        }
                        else if (ldapExists(final_spn, "spn"))
                        {
                            validateExtraSpnsMessage.AppendText("✘ SPN is taken (" + final_spn + ").", Color.Red, true);
                            goodInput = false;
                        }
                        // If we didn't check LDAP, tell the user
                        else if (validateDomainStatus.Text != "")
                        {
                            validateExtraSpnsMessage.AppendText("❗  Could not check SPN (" + final_spn + ").", Color.Orange, true);
                        }
                        else
                        {
                            validateExtraSpnsMessage.AppendText("✔ SPN is available (" + final_spn + ").", Color.Green, true);
                        }
                    }

                    // Check host
                    if (!DoesItResolve(spn))
                    {
                        validateExtraSpnsMessage.AppendText("❗  SPN is not resolvable (" + spn + ").", Color.Orange, true);
                    }
                    else
                    {
                        validateExtraSpnsMessage.AppendText("✔ SPN is resolvable (" + spn + ").", Color.Green, true);
                    }
                }
            }
            else
            {
                validateExtraSpnsMessage.Clear();
            }
            
            // Return results
            return goodInput;
        }

        // SPN
        private bool validate_spn(object sender, EventArgs e, string classType = "spn")
        {
            // Use this to tell the rules function that this test passed
            bool goodInput = false;

            // Clear the validate messages box
            validatePrimarySpnMessage.Clear();

            string spnValue = spnInput.Text;

            // Check if value exists
            if (settingsDisableValidation.Checked)
            {
                validatePrimarySpnMessage.AppendText("❗  Could not check SPN.", Color.Gray, true);
            }
            else if (ldapExists(spnValue, classType))
            {
                validatePrimarySpnMessage.AppendText("✘ SPN is taken.", Color.Red, true);
            }
            // If we didn't check LDAP, tell the user
            else if (validateDomainStatus.Text != "")
            {
                validatePrimarySpnMessage.AppendText("❗  Could not check SPN.", Color.Orange, true);
                goodInput = true;
            }
            else
            {
                validatePrimarySpnMessage.AppendText("✔ SPN is available.", Color.Green, true);
                goodInput = true;
            }

            // The resolvability line is written without a trailing newline, so it is always the
            // last line of this box.
            if (!DoesItResolve(spnValue))
            {
                validatePrimarySpnMessage.AppendText("❗  SPN is not resolvable.", Color.Orange, false);
            }
            else
            {
                validatePrimarySpnMessage.AppendText("✔ SPN is resolvable.", Color.Green, false);
            }

            // Return results
            return goodInput;
        }

        // CN
        private bool validate_cn(object sender, EventArgs e, string classType = "cn")
        {
            // Use this to tell the rules function that this test passed
            bool goodInput = false;

            // Clear the validate messages box
            validateCnMessage.Clear();

            string cnValue = cnInput.Text;

            // Check if value exists
            if (settingsDisableValidation.Checked)
            {
                validateCnMessage.AppendText("❗  Could not check CN.", Color.Gray, true);
            }
            // Check if CN exists
            else if (ldapExists(cnValue, classType))
            {
                // Update Validate CN box
                validateCnMessage.AppendText("✘ CN is in use.", Color.Red, true);
            }
            else if (validateDomainStatus.Text != "")
            {
                validateCnMessage.AppendText("❗  Could not check CN.", Color.Orange, true);
                goodInput = true;
            }
            else
            {
                validateCnMessage.AppendText("✔ CN is available.", Color.Green, true);
                goodInput = true;
            }

            // Return results
            return goodInput;
        }

        // Path/DN
        private bool validate_dn(object sender, EventArgs e, string classType = "dn")
        {
            // Use this to tell the rules function that this test passed
            bool goodInput = false;

            // Clear the validate messages box
            validateDnMessage.Clear();

            // The path must match an existing container or OU by its full distinguished name.
            string dnPath = dnPathInput.Text;

            // Check if value exists
            if (settingsDisableValidation.Checked)
            {
                validateDnMessage.AppendText("❗  Could not check path.", Color.Gray, true);
            }
            // Check if path exists
            else if (!ldapExists(dnPath, classType))
            {
                // Update Validate Path box
                if (validateDomainStatus.Text != "")
                {
                    validateDnMessage.AppendText("❗  Could not check path.", Color.Orange, true);
                    goodInput = true;
                }
                else
                {
                    validateDnMessage.AppendText("✘ Path does not exist.", Color.Red, true);
                }
            }
            else
            {
                // Update Validate Path box
                validateDnMessage.AppendText("✔ Path exists.", Color.Green, true);
                goodInput = true;
            }

            // Return results
            return goodInput;
        }

        // ldapDoesUserExist in a nicer all-in-one function
        public static bool DoesUserExist(string username)
        {
            // Connect to context
            using (PrincipalContext context = new PrincipalContext(ContextType.Domain))
                // Return result if we connect
                return UserPrincipal.FindByIdentity(context, IdentityType.Name, username) != null;
        }

        // Escape special characters in a value placed into an LDAP filter
        private static string EscapeLdapValue(string value)
        {
            // Null or empty input yields an empty string, so the filter matches an empty attribute
            // value rather than throwing.
            if (string.IsNullOrEmpty(value))
            {
                return "";
            }

            var escaped = new System.Text.StringBuilder();
            foreach (char c in value)
            {
                // Escapes the filter metacharacters from the LDAP filter syntax, so user text
                // cannot add wildcards or extra clauses. For example "a*(b)" becomes
                // "a\2a\28b\29".
                switch (c)
                {
                    // The backslash must be escaped too, or an escaped sequence in the input would
                    // be read as a hex escape.
                    case '\\': escaped.Append(@"\5c"); break;
                    case '*': escaped.Append(@"\2a"); break;
                    case '(': escaped.Append(@"\28"); break;
                    case ')': escaped.Append(@"\29"); break;
                    case '\0': escaped.Append(@"\00"); break;
                    default: escaped.Append(c); break;
                }
            }
            return escaped.ToString();
        }

        // Search the directory for a value
        public bool ldapExists(string searchString, string classType)
        {
            // Setup the filter strings
            string searchFilter = "";

            // Keep track of the exists string
            bool existsResult = false;
            // The status box is cleared on every call, so after this method returns a non-empty
            // validateDomainStatus means this call's search failed. Callers must read the status
            // only after calling ldapExists.
            validateDomainStatus.Clear();

            if (classType == "dn")
            {
                searchFilter = "(&(|(objectClass=container)(objectClass=organizationalUnit))(distinguishedName=" + EscapeLdapValue(searchString) + "))";
            }
            else if (classType == "cn")
            {
                searchFilter = "(&(objectClass=user)(CN=" + EscapeLdapValue(searchString) + "))";
            }
            else if (classType == "user")
            {
                searchFilter = "(&(objectClass=user)(sAMAccountName=" + EscapeLdapValue(searchString) + "))";
            }
            else if (classType == "description" || classType == "desc")
            {
                searchFilter = "(&(objectClass=user)(description=" + EscapeLdapValue(searchString) + "))";
            }
            else if (classType == "spn" || classType == "spns")
            {
                // Modify SPN object to look for HTTP service
                string searchStringHttp = searchString.Contains("/") ? searchString : "HTTP/" + searchString;
                // "HTTP/" is added to a bare host name; the extra SPN checks pass the whole SPN
                // (HTTP/... or RCMD/...), which is searched as it is.
                searchFilter = "(&(objectClass=user)(servicePrincipalName=" + EscapeLdapValue(searchStringHttp) + "))";
            }
            else
            {
                // Unknown class types never search and always report "not found".
                return existsResult;
            }

            // Create a new directory searcher
            DirectorySearcher search = new DirectorySearcher(setupDirectory(), searchFilter);
            search.Asynchronous = true;
            // A page size makes FindAll page through results instead of stopping at the server's
            // size limit.
            search.PageSize = 1000;

            // Speed up the search by only returning this property
            search.PropertiesToLoad.Add("distinguishedName");

            try
            {

                // Iterate if we find more than one result
                foreach (SearchResult result in search.FindAll())
                {
                    // Check if we returned a result
                    DirectoryEntry entry = result.GetDirectoryEntry();

                    // Any one returned entry is enough to report that the value exists.
                    if (entry != null)
                    {
                        // Get some data
                        string distinguishedName = entry.Properties["distinguishedName"].Value.ToString();

                        // Found a result, so return true
                        existsResult = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("{0} Exception caught.", ex);

                validateDomainStatus.AppendText("✘ Domain is not reachable.", Color.Red, true);
                // A failed search turns off directory checks, so later validators skip the lookup
                // instead of waiting on an unreachable server each time a field changes.
                settingsDisableValidation.Checked = true;
            }

            return existsResult;
        }
        private void GetGroups_Click(object sender, EventArgs e)
        {
            // Clear results box
            groupList.Text = "";
            groupsXmlOutput.Text = "";

            // Get user filter value
            string groupsFilter = groupsFilterInput.Text;

            // Create variables for XML stuff
            string middleXml = "";
            string middleRestXml = "";
            // The header and footer wrap the per-group entries into one list document. Only the
            // entries in between change from run to run.
            string xmlHeader = "<libraryContent>\r\n  <libraryObject>\r\n    <name>Kerberos: Group ID to Group Name Mapping</name>\r\n    <version>7.7.1.5.0-23486</version>\r\n    <description>Generated by the ZenleRen Kerberos Tool.</description>\r\n  </libraryObject>\r\n  <lists>\r\n    <entry>\r\n      <string>com.scur.type.complex.maptype.4437</string>\r\n      <list version='1.0' mwg-version='7.7.1.5.0-23486' name='Kerberos: Group ID to Group Name Mapping' id='com.scur.type.complex.maptype.4437' typeId='com.scur.type.complex.maptype' classifier='Other' systemList='false' structuralList='false' defaultRights='2'>\r\n        <description></description>\r\n        <content>\r\n";
            string xmlFooter = "        </content>\r\n      </list>\r\n    </entry>\r\n  </lists>\r\n</libraryContent>\r\n";

            // Split filter into array
            List<string> groupFilters = groupsFilter.Split(new[] { "|" }, StringSplitOptions.RemoveEmptyEntries).ToList();
            string innerFilter = "";
            foreach (string group in groupFilters)
            {
                // The value is escaped but the trailing "*" is added after escaping, so each entry
                // is a prefix match. For example "app|web" gives "(name=app*)(name=web*)".
                innerFilter = innerFilter + "(name=" + EscapeLdapValue(group) + "*)";
            }

            // Build group search filter
            string groupSearchFilter;
            // With no filter text, every group in the directory is listed.
            if (string.IsNullOrEmpty(groupsFilter)) // no filter specified
            {
                groupSearchFilter = "(objectClass=group)";
            }
            else
            {
                // The inner clauses are ORed, so a group matching any one prefix is returned.
                groupSearchFilter = "(&(objectClass=group)(|" + innerFilter + "))";
            }

            // Create a new directory searcher, using the custom settings directory or the domain
            DirectorySearcher search = new DirectorySearcher(setupDirectory());

            // Set search values
            search.Filter = groupSearchFilter;
            search.PageSize = 1000;
            search.PropertiesToLoad.Add("sAMAccountName");
            search.PropertiesToLoad.Add("objectSid");

            try
            {
                // Iterate if we find more than one result
                foreach (SearchResult result in search.FindAll())
                {
                    // Check if we returned a result
                    DirectoryEntry entry = result.GetDirectoryEntry();

                    // Only return results where we get a group name and SID
                    // Apparently sometimes not all attributes are returned
                    if (entry != null && entry.Properties.Contains("name") && entry.Properties.Contains("objectSid"))
                    {

                        // Convert Domain SID to string - https://stackoverflow.com/questions/7559093/netlogon-query-for-domain-sid/7560111#7560111
                        SecurityIdentifier sid = new SecurityIdentifier((byte[])entry.Properties["objectSid"].Value, 0);

                        // Set name
                        string group_name = entry.Properties["name"].Value.ToString();

                        // Each group is listed as "name  (SID)", one per line.
                        this.groupList.Text += group_name + "  (" + sid + ")" + "\r\n";

                        // The name is escaped for the XML, so names with & or ' keep the list valid
                        string xml_name = System.Security.SecurityElement.Escape(group_name);

                        // Create a middle section item for each result
                        middleXml = middleXml + "          <listEntry>\r\n        <complexEntry defaultRights='2'>\r\n          <acElements/>\r\n          <configurationProperties>\r\n            <configurationProperty key='key' type='com.scur.type.string' encrypted='false' value='" + @sid + "'/>\r\n            <configurationProperty key='value' type='com.scur.type.string' encrypted='false' value= '" + xml_name + "' />\r\n          </configurationProperties>\r\n        </complexEntry>\r\n        <description></description>\r\n      </listEntry>\r\n";


                        // Create a middle REST section item for each result
                        // Do not need to do this if you use the WBSM SDK to create this group

                        middleRestXml = middleRestXml + "          <listEntry>\r\n          <complexEntry defaultRights='2'>\r\n            <configurationProperties>\r\n              <configurationProperty key='key' type='com.scur.type.string' encrypted='false' value='" + @sid + "'/>\r\n              <configurationProperty key='value' type='com.scur.type.string' encrypted='false' value='" + xml_name + "'/>\r\n            </configurationProperties>\r\n          </complexEntry>\r\n          <description></description>\r\n        </listEntry>\r\n";
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("{0} Exception caught.", ex);
                validateDomainStatus.AppendText("✘ Domain is not reachable.", Color.Red, true);
            }

            // Make final xml
            if (!string.IsNullOrEmpty(middleXml))
            {
                string finalXml = xmlHeader + middleXml + xmlFooter;
                // The REST output holds only the list entries, without the surrounding header and
                // footer.
                string finalRestXml = middleRestXml;

                // Dump it to the screen
                groupsXmlOutput.Text = finalXml;
                restApiXmlOutput.Text = finalRestXml;

                // Enable the XML download button
                groupsExportButton.Enabled = true;
                groupsUpload.Enabled = true;
            }
            else
            {
                groupList.Text = "No Groups Returned";
                this.groupsXmlOutput.Text = "";
                this.restApiXmlOutput.Text = "";
                this.groupsExportButton.Enabled = false;
                this.groupsUpload.Enabled = false;
            }
        }

        /// <summary>
        /// A DirectoryEntry with no path binds to the domain of the current user. When a custom
        /// server is chosen, it binds to that server instead.
        /// </summary>
        private DirectoryEntry setupDirectory()
        {
            // This must always return an entry
            DirectoryEntry directoryEntry = new DirectoryEntry();

            // Setup custom LDAP server, if checked
            if (settingsCustomLdapCheckbox.Checked == true)
            {
                // Must be attempting to connect somewhere
                directoryEntry.Dispose();
                string ldapServer = settingsServer.Text;
                directoryEntry = new DirectoryEntry("LDAP://" + ldapServer);

                // Only do this is we're ready
                if (DoesItResolve(ldapServer) == true)
                {
                    // Check if we're using custom credentials
                    if (settingsEnableIntegratedAuth.Checked == false && settingsPassword.Text != "")
                    {
                        // Save username
                        directoryEntry.Username = settingsUsername.Text;

                        // Save password
                        directoryEntry.Password = settingsPassword.Text;
                    }
                }
                else
                {
                    // An unresolvable custom server gives null rather than an entry pointing at a
                    // host that cannot be reached.
                    directoryEntry = null;
                }
            }

            return directoryEntry;
        }

        // Search LDAP box
        private void searchLdap(object sender, EventArgs e)
        {
            // Setup the filter strings
            string filter = "";
            string ldapFilter = "";

            // Clear values
            resultsBox.Items.Clear();
            clearSearchDetails();

            // Clear domain error box
            validateDomainStatus2.Clear();

            // Search by description if we set search to Kerberos Tool created, otherwise by username or SPN
            if (this.searchToolCreated.Checked == true)
            {
                // Get LDAP search box value
                filter = searchInput.Text;
                // When searching for accounts made by this tool, the search box text is matched
                // against the description attribute.
                ldapFilter = "(&(objectClass=user)(description=" + filter + "))";
            }
            else
            {
                // Get LDAP search box value
                filter = searchInput.Text;
                // A plain search matches either the account name or any SPN value.
                ldapFilter = "(&(objectClass=user)(|(sAMAccountName=" + filter + ")(servicePrincipalName=" + filter + ")))";
            }

            // An empty search box runs no search and leaves the results list empty.
            if (filter != "")
            {
                // Create a new directory searcher
                DirectorySearcher search = new DirectorySearcher(setupDirectory(), ldapFilter);
                search.Asynchronous = true;
                search.PageSize = 1000;

                // Speed up the search by only returning this property
                search.PropertiesToLoad.Add("sAMAccountName");

                try
                {
                    // Iterate if we find more than one result
                    foreach (SearchResult result in search.FindAll())
                    {
                        // Check if we returned a result
                        DirectoryEntry entry = result.GetDirectoryEntry();

                        if (entry != null)
                        {
                            // Only sAMAccountName is reloaded, which keeps each result cheap to
                            // fetch.
                            entry.RefreshCache(new string[] { "sAMAccountName" });

                            if (entry.Properties.Contains("sAMAccountName"))
                            {
                                // Get some data
                                resultsBox.Items.Add(entry.Properties["sAMAccountName"].Value.ToString());
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("{0} Exception caught.", ex);

                    validateDomainStatus2.AppendText("✘ Domain is not reachable.", Color.Red, true);
                }
            }
        }

        // When a result is selected
        private void resultsBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Make sure we have a selected index
            if (resultsBox.SelectedIndex != -1)
            {
                // Empty box
                clearSearchDetails();

                // Clear domain error box
                validateDomainStatus2.Clear();

                // Get the LDAP username from the box we selected
                string username = resultsBox.SelectedItem.ToString();

                // Create a new directory searcher
                string ldapFilter = "(&(objectClass=user)(sAMAccountName=" + EscapeLdapValue(username) + "))";
                DirectorySearcher search = new DirectorySearcher(setupDirectory(), ldapFilter);
                search.Asynchronous = true;
                search.PageSize = 1000;

                // Speed up the search by only returning these properties
                search.PropertiesToLoad.Add("sAMAccountName");
                search.PropertiesToLoad.Add("description");
                search.PropertiesToLoad.Add("distinguishedName");
                search.PropertiesToLoad.Add("displayName");
                search.PropertiesToLoad.Add("msds-keyversionnumber");
                search.PropertiesToLoad.Add("msDS-SupportedEncryptionTypes");
                search.PropertiesToLoad.Add("name");
                search.PropertiesToLoad.Add("whenCreated");
                search.PropertiesToLoad.Add("userPrincipalName");
                search.PropertiesToLoad.Add("servicePrincipalName");

                try
                {
                    // Iterate if we find more than one result
                    foreach (SearchResult result in search.FindAll())
                    {
                        // Check if we returned a result
                        DirectoryEntry entry = result.GetDirectoryEntry();

                        if (entry != null)
                        {
                            // Cleanly refresh the cache only for these properties
                            entry.RefreshCache(new string[] { "sAMAccountName", "whenCreated", "description", "userPrincipalName", "servicePrincipalName", "msds-keyversionnumber", "msds-supportedencryptiontypes" });

                            // Grab some specific information
                            if (entry.Properties.Contains("sAMAccountName"))
                            {
                                // Store username
                                usernameResult.Text = entry.Properties["sAMAccountName"].Value.ToString();
                            }
                            if (entry.Properties.Contains("description"))
                            {
                                // Store description
                                descResult.Text = entry.Properties["description"].Value.ToString();
                            }
                            if (entry.Properties.Contains("distinguishedName"))
                            {
                                dnResult.Text = entry.Properties["distinguishedName"].Value.ToString();
                            }
                            if (entry.Properties.Contains("name"))
                            {
                                nameResult.Text = entry.Properties["name"].Value.ToString();
                            }
                            if (entry.Properties.Contains("msds-keyversionnumber"))
                            {
                                // Store version
                                versionResult.Text = entry.Properties["msds-keyversionnumber"].Value.ToString();

                                // Clear error message (for 2016 DCs)
                                runningOnDcMessage.Text = "";
                            }
                            // mS-DS-...Type properties do not exist on DCs
                            else if (!entry.Properties.Contains("msds-keyversionnumber") && entry.Properties.Contains("sAMAccountName"))
                            {
                                runningOnDcMessage.Text = "Some attributes might not appear because this is running on a DC.";
                            }
                            if (entry.Properties.Contains("msds-supportedencryptiontypes"))
                            {
                                // Store key types
                                detailsKeyTypesResult.Text = entry.Properties["msds-supportedencryptiontypes"].Value.ToString();
                            }
                            if (entry.Properties.Contains("whenCreated"))
                            {
                                // Store created
                                createdResult.Text = entry.Properties["whenCreated"].Value.ToString();
                            }
                            if (entry.Properties.Contains("userPrincipalName"))
                            {
                                // Store upn
                                upnResult.Text = entry.Properties["userPrincipalName"].Value.ToString();
                            }
                            if (entry.Properties.Contains("servicePrincipalName"))
                            {
                                // servicePrincipalName can hold several values, and each one is
                                // listed.
                                foreach (string value in entry.Properties["servicePrincipalName"])
                                {
                                    this.spnResult.Items.Add(value);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("{0} Exception caught.", ex);

                    validateDomainStatus2.AppendText("✘ Domain is not reachable.", Color.Red, true);
                }
            }
        }

        // Clear old goods
        private void clearSearchDetails()
        {
            // Clear details
            rawResults.Text = "";
            // versionResult appears twice. rawResults and runningOnDcMessage are not part of this
            // list, except that rawResults is cleared just above.
            usernameResult.Text = descResult.Text = dnResult.Text = nameResult.Text = versionResult.Text = createdResult.Text = versionResult.Text = upnResult.Text = detailsKeyTypesResult.Text = "";
            spnResult.Items.Clear();
        }

        // Generate strong passwords
        private void generateStrongPasswd_Changed(object sender, EventArgs e)
        {
            if (generatePasswd.Checked == true)
            {
                // Make password visible
                password1Input.PasswordChar = '\0';

                // Password with 0 non-alphanumeric characters (default, minimumNumberOfNonAlphanumericCharacters parameter value)
                string password1 = Membership.GeneratePassword(15, 0);
                string password2 = Membership.GeneratePassword(15, 0);

                // Removes all other non-alphanumeric characters
                string newPasswd = Regex.Replace(password1, @"[^a-zA-Z0-9]", "") + Regex.Replace(password2, @"[^a-zA-Z0-9]", "");

                // Add to password box
                password1Input.Text = newPasswd;

                // Disable confirm password
                password2Input.Text = "";
                // Confirmation is not needed for a generated password, so the second box is
                // emptied and disabled. This matches validate_password, which then ignores
                // password2.
                password2Input.Enabled = false;

                // Select the password in the box and give it focus
                password1Input.SelectAll();
                password1Input.Focus();
            }
            else
            {
                // Hide password
                password1Input.PasswordChar = '*';
                // Switching generation off clears both boxes, so a generated password is never
                // left in place as a typed one.
                password1Input.Text = password2Input.Text = "";

                // Enable confirm password
                password2Input.Enabled = true;

                // Reset the focus back to the password
                this.ActiveControl = password1Input;
            }
        }

        // Searching for stuff created by this tool is special
        // Search by the description instead of username
        private void searchToolCreated_Clicked(object sender, EventArgs e)
        {
            // Find out if we turned this on
            if (searchToolCreated.Checked == true)
            {
                // Do an LDAP search by copying the value into a hidden value to search from
                hiddenSearchBox.Text = searchInput.Text;
                // Accounts made by this tool carry this text in their description, and searchLdap
                // matches it while the option is on.
                searchInput.Text = "Created by ZenleRen Kerberos Tool";
                searchInput.Enabled = false;
            }
            else
            {
                // Clear the LDAP search box
                searchInput.Text = hiddenSearchBox.Text;
                hiddenSearchBox.Text = "";
                searchInput.Enabled = true;
            }

            // Rerun search
            searchLdap(sender, e);
        }

        // Change pages to after user has authenticated
        private void switchToCreationBtn_Click(object sender, EventArgs e)
        {
            formTabs.SelectedTab = creationTab;
        }

        // Change pages to after maintenance tab
        private void switchToMaintenanceTab_Click(object sender, EventArgs e)
        {
            formTabs.SelectedTab = maintenanceTab;
        }

        //Change page to settings tab
        private void switchToSettingsBtn_Click(object sender, EventArgs e)
        {
            formTabs.SelectedTab = settingsTab;
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = new AboutForm();
            form.ShowDialog();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // Hide/remove authentication fields when using integrated authentication
        private void settingsEnableIntegratedAuth_CheckedChanged(object sender, EventArgs e)
        {
            // Hide fields to avoid confusion
            if (settingsEnableIntegratedAuth.Checked == true)
            {
                // Hide username and password
                settingsUsernameHidden.Text = settingsUsername.Text;
                settingsPasswordHidden.Text = settingsPassword.Text;
                // Integrated auth shows the original username, and the typed credentials are kept
                // hidden so they come back if it is turned off.
                settingsUsername.Text = settingsOrigUsernameHidden.Text;
                settingsPassword.Text = "";
                settingsUsername.Enabled = settingsPassword.Enabled = false;

                // Disable the whole group
                settingsGroupIntegratedAuth.Enabled = false;
            }
            else
            {
                // Restore username and password
                settingsUsername.Text = settingsUsernameHidden.Text;
                settingsPassword.Text = settingsPasswordHidden.Text;
                settingsUsername.Enabled = settingsPassword.Enabled = true;

                // Restore the group
                settingsGroupIntegratedAuth.Enabled = true;
            }
        }

        // Returns true if given hostname has entries in DNS
        // Source: https://stackoverflow.com/questions/12547776/determine-if-hostname-resolves-to-something
        public static bool DoesItResolve(string hostname)
        {
            System.Net.IPAddress[] ipaddresses = DoGetHostAddresses(hostname);

            bool doesResolve = false;
            // A host counts as resolvable only if it has at least one address.
            if (ipaddresses.Length != 0)
            {
                doesResolve = true;
            }

            return doesResolve;
        }

        // Returns the DNS addresses of the given hostname, or none if it cannot be resolved
        // Source: https://stackoverflow.com/questions/47594796/dns-gethostentry-error
        public static System.Net.IPAddress[] DoGetHostAddresses(string hostname)
        {
            System.Net.IPAddress[] ips = new System.Net.IPAddress[0];
            try
            {
                // Resolution errors, such as an unknown host or empty input, are caught and give
                // an empty array instead of throwing.
                ips = System.Net.Dns.GetHostAddresses(hostname);
            }
            catch (Exception ex)
            {
                Console.WriteLine("{0} Exception caught.", ex);
            }
            return ips;
        }

        private void settingsCustomLdapCheckbox_CheckStateChanged(object sender, EventArgs e)
        {
            if (settingsCustomLdapCheckbox.Checked == true)
            {
                // Grab LDAP server string and store in visible box
                string ldapServer = settingsServerHidden.Text;
                this.settingsServer.Text = ldapServer;
                this.settingsServer.Enabled = true;

                // Update error checking hints
                updateHints(ldapServer);

                // Enable authentication settings
                settingsGroupCustomSettings.Enabled = true;
            }
            else
            {
                // Save LDAP server string in hidden box and set visible box to default domain
                settingsServerHidden.Text = settingsServer.Text;
                settingsServer.Text = kDomain;
                settingsServer.Enabled = false;

                // Update error checking hints
                updateHints(kDomain);

                // Disable authentication settings
                settingsGroupCustomSettings.Enabled = false;
            }

            // Make sure we can access the directory
            settingsDisableValidation.Checked = false;
            CheckDirectory();
        }

        private void settingsLdapServerChange(object sender, EventArgs e)
        {
            // Make sure we uncheck this if the user changes the string
            settingsDisableValidation.Checked = false;

            // Update error checking hints
            updateHints(this.settingsServer.Text);

            // Make sure we can access the directory
            CheckDirectory();
        }

        private void CheckDirectory()
        {
            // Clear validation area
            validateSettingsCustomLdapServerMessage.Clear();


            // Update Validate LDAP server box
            validateSettingsCustomLdapServerMessage.AppendText("Checking...", Color.Blue, true);

            try
            {
                DirectoryEntry entry = setupDirectory();

                // Reading Properties forces the bind, so a bad server or bad credentials throw
                // here and are reported in the catch.
                if (entry.Properties.Count > 0)
                {
                    object nativeObject = entry.NativeObject;

                    // Clear validation area
                    validateSettingsCustomLdapServerMessage.Clear();

                    validateSettingsCustomLdapServerMessage.AppendText("✔ Connected.", Color.Green, false);
                }
            }
            catch (Exception ex) {
                Console.WriteLine("{0} Exception caught.", ex);

                // Clear validation area
                validateSettingsCustomLdapServerMessage.Clear();

                validateSettingsCustomLdapServerMessage.AppendText("✘ Not connected.", Color.Red, false);

                // Disable checks
                settingsDisableValidation.Checked = true;
            }
        }

        // Run search function inside LDAP box when Enter is pressed
        private void searchInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter runs the same search as the search button.
                searchLdap(sender, e);
            }
        }

        // w00t! Look at this link
        private void generic_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Check if http somewhere in string
            string link = e.LinkText;
            // Only links starting with "http" are passed to Process.Start, so the shell is never
            // asked to run other kinds of link text.
            if (link != null && link.StartsWith("http"))
            {
                // Open the link in the default browser
                Process.Start(link);
            }
        }
    }
}
