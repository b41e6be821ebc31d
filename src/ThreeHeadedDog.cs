/*
 * Windows Forms window that helps an administrator set up a Kerberos service account and inspect
 * keytab files. On load it reads the machine's domain and the current user, and uses them to
 * prefill the creation and settings fields. Generate builds a command script from the creation
 * fields (New-ADUser, ktpass, setspn, ldifde) and only displays it in a dialog; it never runs it.
 * The keytab side finds Java through JAVA_HOME or the registry, runs its klist on a chosen file,
 * and parses the listing into ktutil add_entry commands and the ktutil_spns table. ktutilAdd_Click
 * then appends copies of one principal's entries under a new SPN. ktutil_spns and the
 * ktutilResults text are the state that parsing and ktutilAdd_Click share, so a keytab must be
 * processed before Add can work.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.DirectoryServices;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using Microsoft.Win32;
using final3HDfunctions;


namespace ThreeHeadedDog
{
    public partial class ThreeHeadedDog : Form
    {
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private Label thdVersionLabel;
        private ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private TabPage settingsTab;
        /// <summary>
        /// Holds the logged-on account name captured at load, kept apart from the editable
        /// settingsUsername; the proxy user field is seeded from it.
        /// </summary>
        private TextBox settingsOrigUsernameHidden;
        private TextBox settingsServerHidden;
        private TextBox settingsUsernameHidden;
        private TextBox settingsPasswordHidden;
        private GroupBox settingsGroupIntegratedAuth;
        private TextBox settingsPassword;
        private Label settingsLdapUsernameLabel;
        private Label settingsLdapPasswordLabel;
        private TextBox settingsUsername;
        private GroupBox settingsGroupCustomSettings;
        private Label settingsLdapServerLabel;
        private TextBox settingsServer;
        private CheckBox settingsEnableIntegratedAuth;
        private CheckBox settingsCustomLdapCheckbox;
        private TabPage maintenanceTab;
        private RichTextBox validateDomainStatus2;
        private TextBox hiddenSearchBox;
        private TextBox rawResults;
        private TextBox searchInput;
        private Panel panel1;
        private TextBox detailsKeyTypesResult;
        private Label detailsKeyTypesLabel;
        private TextBox upnResult;
        private TextBox createdResult;
        private TextBox versionResult;
        private TextBox nameResult;
        private TextBox descResult;
        private TextBox dnResult;
        private TextBox usernameResult;
        private ListBox spnResult;
        private Button addSpnBtn;
        private Label detailsUpnLabel;
        private Label detailsSpnsLabel;
        private Label detailsCreatedLabel;
        private Label detailsKeyVersionLabel;
        private Label detailsNameLabel;
        private Label detailsDescLabel;
        private Label detailsDnLabel;
        private Label detailsUsernameLabel;
        private Button removeSpnBtn;
        private Button resultToTxtBtn;
        private TextBox detailsAddSpnInput;
        private Label detailsLabel;
        private Button searchButton;
        private CheckBox searchToolCreated;
        private Label resultsLabel;
        private ListBox resultsBox;
        private Label searchLabel;
        private TabPage creationTab;
        private RichTextBox validateDomainStatus;
        private RichTextBox validatePasswordMessage;
        private RichTextBox validateExtraSpnsMessage;
        private RichTextBox validateFormMessage;
        private RichTextBox validatePrimarySpnMessage;
        private RichTextBox validateDomainMessage;
        private RichTextBox validateDnMessage;
        private RichTextBox validateUsernameMessage;
        private TextBox altSpnInput;
        private TextBox password2Input;
        private TextBox password1Input;
        private TextBox usernameInput;
        private TextBox dnPathInput;
        private TextBox realmInput;
        private TextBox spnInput;
        private Label altSpnHint;
        private CheckBox enableSocksSpns;
        private CheckBox generatePasswd;
        private CheckBox enableAes;
        private Label altSpnLabel;
        private Label passwordLabel;
        private Label usernameHint;
        private Label usernameLabel;
        private Label spnHint;
        private Label realmHint;
        private Label dnPathHint;
        private Label dnPathLabel;
        private Label realmLabel;
        private Label spnLabel;
        private CheckBox passNeverExpires;
        private CheckBox noChangePassword;
        private Button generateButton;
        private TabPage welcomeTab;
        private Button switchToSettingsBtn;
        private RichTextBox communityLinkMessage;
        private Label welcomeExistingLabel;
        private Label welcomeNewLabel;
        private Label welcomeMainLabel;
        private Button switchToMaintenanceTab;
        private Button switchToCreationBtn;
        private TabControl formTabs;
        private RichTextBox validateSettingsCustomLdapServerMessage;
        private ToolStripSeparator toolStripSeparator1;
        private RichTextBox validateCnMessage;
        private TextBox cnInput;
        private Label cnHint;
        private Label cnLabel;
        private PictureBox feedbackButton;
        private ToolTip toolTip1;
        private TabPage keytabTab;
        private Label javaCheckLabel;
        private Button keytabBrowseButton;
        private OpenFileDialog openFileDialog1;
        private Label keytabFilename;
        private GroupBox groupBox1;
        private TableLayoutPanel ktutilTable;
        private RichTextBox runningOnDcMessage;
        private Panel panel2;
        private TabControl keytabTabs;
        private TabPage klistTab;
        private RichTextBox klistResults;
        private TabPage ktutilTab;
        private RichTextBox ktutilResults;
        private TextBox ktutilSpn;
        private Label label1;
        private Button ktutilAdd;
        private ComboBox ktutilSpnsDropdown;
        private ComboBox ktutilServiceTypeDropdown;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel3;
        private TabPage groupExportTab;
        private TextBox textBox1;
        private Button getGroupsButton;
        private RichTextBox groupsXmlOutput;
        private Panel panel4;
        private Button groupsExportButton;
        private TextBox groupsFilterInput;
        private RichTextBox groupList;
        private Label groupsFilterLabel;
        private Label label4;
        protected internal TextBox textBoxRESTpassword;
        protected internal TextBox textBoxRESTuser;
        protected internal TextBox textBoxMWGuri;
        private Label label5;
        private Label label6;
        private Label label7;
        private Button buttonImport;
        private GroupBox groupBox2;
        private Button settingsTestREST;
        private Button groupsUpload;
        private Label label8;
        private CheckBox settingsDisableValidation;
        private RichTextBox validateDomainStatus3;
        private Label label9;
        private PictureBox pictureBox2;
        private Label label11;
        private Label label10;
        private Label debugLabel;
        private RichTextBox restApiXmlOutput;
        private RichTextBox uploadToMwgMessage;
        private GroupBox useBasicAuthGroup;
        private TextBox proxyBasicAuthPass;
        private Label label2;
        private Label label3;
        private TextBox proxyBasicAuthUser;
        private GroupBox proxySettingsGroup;
        private Label label12;
        private TextBox proxyCustomAddress;
        private CheckBox useBasicAuth;
        private CheckBox useSystemProxy;
        private TextBox proxyBasicAuthPassHolder;
        private TextBox proxyBasicAuthUserHolder;
        private TextBox proxyCustomAddressHolder;
        private Label label13;
        private Label label14;

        /// <summary>
        /// Script text that generateButton_Click rebuilds from scratch on each click; the initial
        /// value is replaced before it is ever shown.
        /// </summary>
        string commands = "test";
        String uid = "";
        /// <summary>
        /// Domain name read at load; updateHints and the settings server field are filled from it.
        /// </summary>
        String kDomain = "";
        // Keytab principal rows (dropdown text) and their service, spn, realm, version and enc_type_name
        Dictionary<string, Dictionary<string, string>> ktutil_spns = new Dictionary<string, Dictionary<string, string>>();

        System.Net.CookieContainer cookies = new System.Net.CookieContainer();

        public ThreeHeadedDog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form loads: shows the version, fills the creation-tab examples from
        /// the machine's domain, seeds the settings and proxy user fields, and checks for Java so
        /// the keytab tab can be disabled early.
        /// </summary>
        private void ThreeHeadedDog_Load(object sender, EventArgs e)
        {
            
            Version thdVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            string title = thdVersion.ToString();
            title = title.Substring(0, title.Length - 2);
            thdVersionLabel.Text = "Version " + title;
            realmInput.CharacterCasing = CharacterCasing.Upper;
            // Fully qualified domain name for updateHints
            kDomain = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().DomainName;
            // An empty domain, such as on a machine outside a domain, leaves every creation field
            // and hint unfilled because updateHints does nothing for length 0.
            updateHints(kDomain);
            

            // Pre-load current username on to Settings fields
            settingsServer.Text = kDomain;
            string username = WindowsIdentity.GetCurrent().Name;            
            settingsOrigUsernameHidden.Text = settingsUsername.Text = username;

            proxyBasicAuthUser.Text = settingsOrigUsernameHidden.Text;

            // Put example values in fields
            cnInput.Text = "ZenleRen Web Gateway Kerberos Account";
            usernameInput.Text = "svc-mwg-kerberos";
            noChangePassword.Checked = true;
            passNeverExpires.Checked = true;
            validatePasswordMessage.Clear();
            enableAes.Checked = true;
            enableSocksSpns.Checked = true;


            // Set Tool Tip text
            ToolTip ttip = new ToolTip();
            ttip.SetToolTip(this.feedbackButton, "Give feedback on the Community!");

            // Lets later web requests that go through the default proxy authenticate with the
            // logged-on user's network credentials.
            WebRequest.DefaultWebProxy.Credentials = System.Net.CredentialCache.DefaultNetworkCredentials;


            // this is the keytab stuff
            checkForJava();
        }

        // Updating hints
        private void updateHints(String hDomain) {
            // For an empty domain it does nothing, so the designer defaults stay in place.
            if (hDomain.Length > 0) {
                string[] splitDomain = hDomain.Split('.');
                realmInput.Text = hDomain;
                realmHint.Text = "e.g. " + hDomain;

                spnInput.CharacterCasing = CharacterCasing.Lower;
                spnInput.Text = "mwg." + hDomain;
                spnHint.Text = "e.g. mwg." + hDomain;

                // Each dot-separated label becomes one DC= component, joined in order from left to
                // right.
                string dnLdap = "CN=Managed Service Accounts,DC=" + String.Join(",DC=", hDomain.Split('.'));
                dnPathInput.Text = dnLdap;
                dnPathHint.Text = "e.g. " + dnLdap;



                // The alternate-SPN hint lists four example host names under the same domain, one
                // per line.
                altSpnHint.Text = "Examples: \r\n";
                altSpnHint.Text += String.Format("proxy.{0}", hDomain);
                altSpnHint.Text += "\r\n";
                altSpnHint.Text += String.Format("vip.{0}", hDomain);
                altSpnHint.Text += "\r\n";
                altSpnHint.Text += String.Format("mwg1.{0}", hDomain);
                altSpnHint.Text += "\r\n";
                altSpnHint.Text += String.Format("mwg2.{0}", hDomain);
            }
        }

        // Generate Button Click
        private void generateButton_Click(object sender, EventArgs e)
        {
            // validation_rules runs first, but its outcome is not checked here; the script is
            // built whatever it finds.
            validation_rules(sender, e);

            commands = "# Run the following commands induvidually, in an Administrative PowerShell Window\r\n";
            commands += "# Please review and modify as needed!\r\n";
            commands += "\r\n";

            // Both checkboxes always produce an explicit $true or $false argument, so New-ADUser
            // never falls back to its own defaults.
            string passwordNeverChanges = noChangePassword.Checked == true ? "-CannotChangePassword $true " : "-CannotChangePassword $false ";
            string passwordNeverExpires = passNeverExpires.Checked == true ? "-PasswordNeverExpires $true" : "-PasswordNeverExpires $false";


            // Get First Name and Last Name
            String[] fullName = cnInput.Text.Split(default(string[]), StringSplitOptions.RemoveEmptyEntries);
            // The first half of the words, rounded down, is the given name: 3 words give 1
            // given-name word and 2 surname words, 1 word gives an empty given name.
            var middleFullName = fullName.Length / 2;
            // Example: "Web Gateway Kerberos Account" has 4 words and middle 2, so the given name
            // is "Web Gateway" and the surname is "Kerberos Account".
            var firstName = string.Join(" ", fullName
                                            .Take(middleFullName)
                                            .ToArray());
            // Skip already leaves only the remaining words, so the Take of the full length passes
            // all of them through.
            var lastName = string.Join(" ", fullName
                                            .Skip(middleFullName)
                                            .Take(fullName.Length)
                                            .ToArray());

            // Create User in AD
            String cmd = "New-ADUser -Name '{0}' -SamAccountName {1} -AccountPassword (ConvertTo-SecureString -AsPlainText '{2}' -Force) -Enabled $true -Path '{3}' -GivenName '{4}' -Surname '{5}' -Description 'Created by ZenleRen Kerberos Tool' "
            + passwordNeverChanges + passwordNeverExpires;

            commands += "# Creates user account in AD\r\n";
            // An apostrophe inside a single-quoted PowerShell value is written twice
            commands += String.Format(cmd, cnInput.Text.Replace("'", "''"), usernameInput.Text, password1Input.Text.Replace("'", "''"), dnPathInput.Text.Replace("'", "''"), firstName.Replace("'", "''"), lastName.Replace("'", "''"));

            commands += "\r\n\r\n";

            // Create Keytab
            String[] splitRealmUpper = realmInput.Text.Split('.');
            string usernameFullRealm = "";
            if (splitRealmUpper.Length > 0) {
                usernameFullRealm = splitRealmUpper[0] + "\\" + usernameInput.Text;
            } else {
                usernameFullRealm = usernameInput.Text;
            }

            // The keytab file is named after the primary SPN, which the closing summary repeats.
            // The password is single-quoted, so PowerShell passes spaces and special characters as
            // they are.
            cmd = @"ktpass -princ HTTP/{0}@{1} -mapuser {2} -pass '{3}' -ptype KRB5_NT_PRINCIPAL -crypto All -out $env:userprofile\Desktop\{0}.keytab";
            // The finished ktpass line is kept in ktpass so the AES branch can emit the same
            // command a second time. Only placeholders {0} to {3} appear in the format.
            string ktpass = String.Format(cmd, spnInput.Text, realmInput.Text, usernameFullRealm, password1Input.Text.Replace("'", "''"), dnPathInput.Text);
            commands += "# Generates Keytab\r\n";
            commands += ktpass;

            commands += "\r\n\r\n";

            // The AES step sits between two identical ktpass runs, as its own script comment
            // states, so the final keytab is generated after the encryption-type change.
            if (enableAes.Checked)
            {
                // Enable AES on the user
                cmd = "Set-ADUser -Identity " + usernameInput.Text + " -Replace @{'msDS-SupportedEncryptionTypes'=(((Get-ADUser -Identity " + usernameInput.Text + ").'msDS-SupportedEncryptionTypes') -bor 0x18)}";
                commands += "# Enables AES 128 and 256 on the user account (must be done after generating keytab once)\r\n";
                commands += cmd;
                commands += "\r\n\r\n";

                // Re-gen keytab
                commands += "# Generates Keytab again (required after enabling AES on the user)\r\n";
                commands += ktpass;
                commands += "\r\n\r\n";
            }

            // If SOCKS Proxy SPNs enabled
            if (enableSocksSpns.Checked)
            {
                cmd = String.Format("setspn -Q RCMD/{0}", spnInput.Text);
                commands += "# Check for duplicate SOCKS Proxy SPN\r\n";
                commands += cmd;
                commands += "\r\n\r\n";

                cmd = String.Format("setspn -A RCMD/{0} {1}", spnInput.Text, usernameInput.Text);
                commands += "# Add SOCKS Proxy SPN\r\n";
                commands += cmd;
                commands += "\r\n\r\n";
            }

            
            // Alternate SPNs are one per line; blank lines are dropped by RemoveEmptyEntries. Each
            // one gets an HTTP/ query-and-add pair, and an RCMD/ pair as well when SOCKS is
            // enabled. With no alternates, nothing is emitted here.
            foreach (string altSpn in altSpnInput.Text.Split(new []{ Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
            {
                cmd = String.Format("setspn -Q HTTP/{0}", altSpn);
                commands += "# Check for duplicate HTTP Proxy SPN\r\n";
                commands += cmd;
                commands += "\r\n\r\n";

                cmd = String.Format("setspn -A HTTP/{0} {1}", altSpn, usernameInput.Text);
                commands += "# Add HTTP Proxy SPN\r\n";
                commands += cmd;
                commands += "\r\n\r\n";

                if (enableSocksSpns.Checked)
                {
                    cmd = String.Format("setspn -Q RCMD/{0}", altSpn);
                    commands += "# Check for duplicate SOCKS Proxy SPN\r\n";
                    commands += cmd;
                    commands += "\r\n\r\n";

                    cmd = String.Format("setspn -A RCMD/{0} {1}", altSpn, usernameInput.Text);
                    commands += "# Add SOCKS Proxy SPN\r\n";
                    commands += cmd;
                    commands += "\r\n\r\n";
                }


            }

            commands += "# Check domain for duplicate SPN's (just in case)\r\n";
            // setspn -X lists duplicate SPNs across the domain, as a last check after all the
            // additions above.
            commands += "setspn -X";
            commands += "\r\n\r\n";

            // Exports the listed attributes of the new account, found by sAMAccountName, to a text
            // file on the desktop; the closing summary refers to that file.
            cmd = @"ldifde -f $env:userprofile\Desktop\KerberosAccountInfo.txt -p subtree -l 'dn,sAMAccountName,description,displayName,msds-keyversionnumber,msDS-SupportedEncryptionTypes,name,whenCreated,userPrincipalName,servicePrincipalName' -r '(sAMAccountName=" + usernameInput.Text + ")'";
            commands += "# Collect account attributes from Kerberos user\r\n";
            commands += cmd;
            commands += "\r\n\r\n";

            commands += "# Two files should have been created on your desktop:\r\n";
            commands += "#    1. Keytab file (" + spnInput.Text + ".keytab)\r\n";
            commands += "#    2. Ldifde results (KerberosAccountInfo.txt)\r\n";
            commands += "# Please give these files to the Web Gateway Administrator.\r\n";

            commands += "\r\n\r\n";

            
            // The dialog is modal, so the main form stays blocked until the script window is
            // closed.
            SyntaxForm syntaxForm = new SyntaxForm(commands);
            syntaxForm.ShowDialog();
        }

        /// <summary>
        /// Lets the user pick a file, then runs klist on it and parses the listing. Any exception
        /// from either step is caught here and shown as a read error, so a failed klist run or
        /// parse surfaces as this message box.
        /// </summary>
        private void keytabBrowseButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "All Files (*.*)|*.*|Keytab Files (*.keytab)|*.keytab";
            // FilterIndex is 1-based, so 2 preselects the "*.keytab" filter rather than All Files.
            ofd.FilterIndex = 2;
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if (ofd.FileName != null)
                    {
                        keytabFilename.Text = ofd.FileName;
                        // klistResults receives the raw klist output, and that same text is then
                        // parsed.
                        klistResults.Text = processKeytab(keytabFilename.Text);
                        processKeytabResults(klistResults.Text);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }
            }
        }


        /// <summary>
        /// Runs klist.exe from the Java bin folder against the keytab and returns everything it
        /// writes to standard output. The path comes from GetJavaInstallationPath again, so a
        /// JAVA_HOME change after load is picked up here.
        /// </summary>
        private string processKeytab(string kFilename)
        {
            String javaPath = GetJavaInstallationPath();
            String klistPath = "\"" + javaPath + "\\bin\\klist.exe\"";
            // Arguments ask klist for keytab entries (-k) with time stamps (-t), encryption types
            // (-e) and key bytes (-K); processKeytabResults depends on the KVNO, Key type, Key and
            // Time stamp lines this produces.
            String jklistArgs = "-k -t -e -K \"FILE:\\" + kFilename + "\"";

            Process jklist = new Process
            {
                StartInfo = { FileName = klistPath, Arguments = jklistArgs, UseShellExecute = false, RedirectStandardOutput = true }
            };
            jklist.Start();

            // ReadToEnd blocks until klist closes its output, so the process has finished writing
            // before it is disposed.
            string keytabResult = jklist.StandardOutput.ReadToEnd();
            jklist.Dispose();

            // This enables the ktutil controls unconditionally; processKeytabResults then resets
            // the enabled state based on how many principals it found.
            tableLayoutPanel2.Enabled = true;
            return keytabResult;
        }

        /// <summary>
        /// Turns klist output into ktutil commands and the ktutil_spns table, and fills the SPN
        /// dropdown. It always returns "No Results"; its useful output is written to ktutilResults,
        /// ktutil_spns and the dropdown.
        /// </summary>
        private string processKeytabResults(string kString)
        {

            // With no Multiline option, ^ anchors at the start of the whole text, so parsing
            // happens only when the output does not begin with "[1] Service principal:".
            Regex spnRegex = new Regex("^\\[1\\] Service principal:");

            if (! spnRegex.IsMatch(kString))
            {

                using (StringReader reader = new StringReader(kString))
                {
                    string line;

                    // Each table maps a numeric key type to a label. An entry with "kt" uses that
                    // short ktutil name, and one without it falls back to "name". For example,
                    // type "18" gives "AES256-CTS" and type "2" gives the name entry.
                    NameValueCollection des_cbc_crc = new NameValueCollection
                    {
                        { "value", "1" },
                        { "name", "des\u00AD-cbc-\u00ADcrc" },
                        { "kt", "DES-CBC-CRC" }
                    };

                    NameValueCollection des_cbc_md4 = new NameValueCollection
                    {
                        { "value", "2" },
                        { "name", "des-\u00ADcbc-\u00ADmd4" },
                    };

                    NameValueCollection des_cbc_md5 = new NameValueCollection
                    {
                        { "value", "3" },
                        { "name", "des\u00AD-cbc\u00AD-md5" },
                        { "kt", "DES-CBC-MD5" }
                    };

                    NameValueCollection des3_cbc_sha1 = new NameValueCollection
                    {
                        { "value", "5" },
                        { "name", "des3\u00AD-cbc\u00AD-sha1" },
                    };

                    NameValueCollection des3_cbc_sha1_kd = new NameValueCollection
                    {
                        { "value", "16" },
                        { "name", "des3\u00AD-cbc\u00AD-sha1-kd" },
                    };

                    NameValueCollection aes128_cts_hmac_sha1 = new NameValueCollection
                    {
                        { "value", "17" },
                        { "name", "aes\u00AD-128\u00AD-cts\u00AD-hmac\u00AD-sha1\u00AD-96" },
                        { "kt", "AES128-CTS" }
                    };

                    NameValueCollection aes256_cts_hmac_sha1 = new NameValueCollection
                    {
                        { "value", "18" },
                        { "name", "aes\u00AD-256\u00AD-cts\u00AD-hmac\u00AD-sha1\u00AD-96" },
                        { "kt", "AES256-CTS" }
                    };

                    NameValueCollection rc4_hmac = new NameValueCollection
                    {
                        { "value", "23" },
                        { "name", "rc4\u00AD-hmac" },
                        { "kt", "RC4-HMAC" }
                    };

                    NameValueCollection rc4_hmac_exp = new NameValueCollection
                    {
                        { "value", "24" },
                        { "name", "rc4\u00AD-hmac-exp" },
                    };



                    // Replaced on every parse, so the table and dropdown reflect only the most
                    // recently processed keytab.
                    ktutil_spns = new Dictionary<string, Dictionary<string, string>>();

                    string service;
                    string spn;
                    string realm;
                    string kvno;
                    string key_type;
                    string key_hex;
                    string time_stamp;
                    string enc_type_name;

                    String ktutil_working = "# The following are ktutil commands based on the processed Keytab.\r\n"
                        + "# These commands will be useful if you need to modify the keytab.\r\n"
                        + "# These commands must be run from a Linux server w/ktutil (like MWG).\r\n"
                        + "\r\n"
                        + "ktutil\r\n";
                    ktutilResults.Text = "";

                    // The named groups are the only groups, so they are numbered 1, 2 and 3 in
                    // order; Groups[1], [2] and [3] below are service, spn and realm.
                    Regex servicePrincipalGroup = new Regex(@"^\[\d{1,}\]\sService\sprincipal\:\s(?<service>\w{1,})\/(?<spn>[\w\-\.]*)\@(?<realm>[\w\.]*)$");
                    Regex kvnoGroup = new Regex(@"\s{0,2}KVNO: (?<version>.*)");
                    Regex ktGroup = new Regex(@"\s{0,2}Key type: (?<etype>.*)");
                    Regex keyHexGroup = new Regex(@"\s{0,2}Key: 0x(?<key>.*)");
                    // This uses the same "Key: 0x" pattern as keyHexGroup, and time_stamp is not
                    // used after it is read.
                    Regex timestampGroup = new Regex(@"\s{0,2}Key: 0x(?<timestamp>.*)");
                    // A line opening with up to two spaces and one of the four field labels also
                    // starts a record. In that case the principal groups do not match, so service,
                    // spn and realm come out as empty strings.
                    Regex spnClean = new Regex(@"^\s{0,2}(KVNO|Key type|Key|Time stamp): (.*)");

                    while ((line = reader.ReadLine()) != null)
                    {
                        // Every record takes the next four lines in fixed order: KVNO, Key type,
                        // Key, Time stamp. A field whose line does not match yields an empty
                        // string. If the text ends mid-record, ReadLine returns null and Match
                        // throws, which the browse handler's catch reports.
                        if (servicePrincipalGroup.IsMatch(line) 
                            || spnClean.IsMatch(line))
                        {
                            // clear the match
                            service = servicePrincipalGroup.Match(line).Groups[1].ToString();
                            spn = servicePrincipalGroup.Match(line).Groups[2].ToString();
                            realm = servicePrincipalGroup.Match(line).Groups[3].ToString();

                            line = reader.ReadLine();
                            kvno = kvnoGroup.Match(line).Groups[1].ToString();

                            line = reader.ReadLine();
                            key_type = ktGroup.Match(line).Groups[1].ToString();

                            line = reader.ReadLine();
                            key_hex = keyHexGroup.Match(line).Groups[1].ToString();

                            line = reader.ReadLine();
                            time_stamp = timestampGroup.Match(line).Groups[1].ToString();


                            // A key type outside the nine listed stays as "NOTFOUND-" plus the
                            // number, for example "NOTFOUND-25", and that text goes into the
                            // add_entry -e argument as it is.
                            enc_type_name = "NOTFOUND-" + key_type;
                            if (key_type == "1")
                            {
                                enc_type_name = des_cbc_crc.Get("kt") == null ? des_cbc_crc["name"] : des_cbc_crc["kt"];
                            }
                            else if (key_type == "2")
                            {
                                enc_type_name = des_cbc_md4.Get("kt") == null ? des_cbc_md4["name"] : des_cbc_md4["kt"];
                            }
                            else if (key_type == "3")
                            {
                                enc_type_name = des_cbc_md5.Get("kt") == null ? des_cbc_md5["name"] : des_cbc_md5["kt"];
                            }
                            else if (key_type == "5")
                            {
                                enc_type_name = des3_cbc_sha1.Get("kt") == null ? des3_cbc_sha1["name"] : des3_cbc_sha1["kt"];
                            }
                            else if (key_type == "16")
                            {
                                enc_type_name = des3_cbc_sha1_kd.Get("kt") == null ? des3_cbc_sha1_kd["name"] : des3_cbc_sha1_kd["kt"];
                            }
                            else if (key_type == "17")
                            {
                                enc_type_name = aes128_cts_hmac_sha1.Get("kt") == null ? aes128_cts_hmac_sha1["name"] : aes128_cts_hmac_sha1["kt"];
                            }
                            else if (key_type == "18")
                            {
                                enc_type_name = aes256_cts_hmac_sha1.Get("kt") == null ? aes256_cts_hmac_sha1["name"] : aes256_cts_hmac_sha1["kt"];
                            }
                            else if (key_type == "23")
                            {
                                enc_type_name = rc4_hmac.Get("kt") == null ? rc4_hmac["name"] : rc4_hmac["kt"];
                            }
                            else if (key_type == "24")
                            {
                                enc_type_name = rc4_hmac_exp.Get("kt") == null ? rc4_hmac_exp["name"] : rc4_hmac_exp["kt"];
                            }

                            var results_row = string.Format("{0}/{1}@{2}: Version {3}", service, spn, realm, kvno);

                            // A principal and version with several key types shares one row, and
                            // the enc_type_name of the first one seen is kept; each key type still
                            // gets its own add_entry below.
                            if (! ktutil_spns.ContainsKey(results_row))
                            {
                                ktutil_spns.Add(results_row, new Dictionary<string, string>()
                                {
                                    { "service", service },
                                    { "spn", spn },
                                    { "realm", realm },
                                    { "version", kvno },
                                    { "enc_type_name", enc_type_name }

                                });
                            }

                            // Each entry becomes two lines, the add_entry command and then its hex
                            // key. ktutilAdd_Click depends on that pairing when it reads the next
                            // line as the key.
                            ktutil_working += String.Format("add_entry -key -p {0}/{1}@{2} -k {3} -e {4}",
                                                        service, spn, realm, kvno, enc_type_name) + "\r\n";
                            ktutil_working += key_hex + "\r\n";
                        }
                    }

                    // The command list ends by writing a new keytab to /root/new.keytab and
                    // quitting ktutil.
                    ktutil_working += "wkt /root/new.keytab\r\n";
                    ktutil_working += "q\r\n";
                    ktutilResults.Text = ktutil_working;


                    // List SPN dropdown
                    ktutilSpnsDropdown.Items.Clear();
                    foreach (String spnKey in ktutil_spns.Keys)
                    {
                        ktutilSpnsDropdown.Items.Add(spnKey);
                    }
                    // With no principal parsed the dropdown is empty, so the ktutil controls stay off.
                    tableLayoutPanel2.Enabled = ktutilSpnsDropdown.Items.Count > 0;
                    // Selecting the first row means ktutilAdd_Click always has a SelectedItem once
                    // at least one principal was parsed.
                    if (ktutilSpnsDropdown.Items.Count > 0)
                    {
                        ktutilSpnsDropdown.SelectedIndex = 0;
                    }
                    
                }
            }

            return "No Results";
        }


        private void ktutilAdd_Click(object sender, EventArgs e)
        {
            if (ktutilSpn.Text == "") {
                MessageBox.Show("Must type an SPN");
                return;
            }

            string workingKtutil = ktutilResults.Text;
            string ktutil_working = "# The following are ktutil commands based on the processed Keytab.\r\n"
                        + "# These commands will be useful if you need to modify the keytab.\r\n"
                        + "# These commands must be run from a Linux server w/ktutil (like MWG).\r\n"
                        + "\r\n"
                        + "ktutil\r\n";
            string ktutil_added = "";
            // A dropdown item must be selected and must still be a key in ktutil_spns, so a keytab
            // has to be processed first.
            var selectedSPN = ktutilSpnsDropdown.SelectedItem.ToString();
            var service = ktutil_spns[selectedSPN]["service"];
            var spn = ktutil_spns[selectedSPN]["spn"];
            var realm = ktutil_spns[selectedSPN]["realm"];
            var version = ktutil_spns[selectedSPN]["version"];
            var enc_type_name = ktutil_spns[selectedSPN]["enc_type_name"];


            var newSpn = ktutilSpn.Text;
            // When no service type is chosen, SelectedIndex is -1 and the original service, such
            // as HTTP, is kept.
            var newService = (ktutilServiceTypeDropdown.SelectedIndex == -1) ? service : ktutilServiceTypeDropdown.SelectedItem.ToString();


            Regex adding = new Regex(@"^add_entry");
            // Without Multiline this tests only whether the whole text begins with add_entry. The
            // generated text begins with a comment line, so the rebuild below runs for it.
            if ( ! adding.IsMatch(workingKtutil))
            {
                using (StringReader reader = new StringReader(workingKtutil))
                {
                    string line;
                    // The header is rebuilt, so only add_entry lines and the key line after each
                    // one are carried over. The old "ktutil", "wkt" and "q" lines are dropped and
                    // added again at the end.
                    while ((line = reader.ReadLine()) != null)
                    {
                        // The pattern is built from the selected entry's service, spn, realm and
                        // version, so it matches every key-type line of that principal and
                        // version.
                        Regex findSpn = new Regex(@"^add_entry -key -p " + service + "/" + spn + "@" + realm + " -k " + version);
                        if(findSpn.IsMatch(line))
                        {
                            var replace_string = "-p " + newService + "/" + newSpn + "@" + realm + " -k " + version;
                            var new_line = line.Replace("-p "+service+"/"+spn+"@"+realm+" -k "+version, replace_string);
                            // The key line after the match is written twice: once under the
                            // original entry and once under the renamed copy, so both carry the
                            // same key.
                            var next_line = reader.ReadLine();

                            ktutil_working = ktutil_working + line + "\r\n";
                            ktutil_working = ktutil_working + next_line + "\r\n";

                            ktutil_added = ktutil_added + new_line + "\r\n";
                            ktutil_added = ktutil_added + next_line + "\r\n";

                        } else if (adding.IsMatch(line)) {
                            ktutil_working = ktutil_working + line + "\r\n";
                            ktutil_working = ktutil_working + reader.ReadLine() + "\r\n";
                        }
                    }

                    // The copies go after all existing entries. Repeated clicks keep earlier
                    // copies, because those lines also start with add_entry.
                    var ktutil_full = ktutil_working + ktutil_added;

                    ktutilResults.Text = ktutil_full;
                    ktutilResults.Text += "wkt /root/new.keytab\r\n";
                    ktutilResults.Text += "q\r\n";
                }
            }    
        }

        /// <summary>
        /// Without Java there is no klist to run, so the keytab browse button is disabled and the
        /// result boxes are hidden rather than left to fail later.
        /// </summary>
        private void checkForJava() {
            var javaPath = GetJavaInstallationPath();
            if (! String.IsNullOrEmpty(javaPath)) {
                javaCheckLabel.Text = "Java Found!";
            } else {
                javaCheckLabel.Text = "Java was not found, it is required because it includes 'klist' which can process the keytab file.";
                javaCheckLabel.Font = new System.Drawing.Font(javaCheckLabel.Font, System.Drawing.FontStyle.Bold);
                keytabBrowseButton.Enabled = false;
                keytabFilename.Visible = false;
                klistResults.Visible = false;
                ktutilResults.Visible = false;
            }
        }

        /// <summary>
        /// Looks for a Java home in a fixed order: the JAVA_HOME variable, then the 32-bit registry
        /// view, then the 64-bit one. Within a view, the CurrentVersion value names a subkey whose
        /// JavaHome value is returned. It returns an empty string when none of these exist, and
        /// callers treat empty as "no Java".
        /// </summary>
        private static string GetJavaInstallationPath()
        {
            string environmentPath = Environment.GetEnvironmentVariable("JAVA_HOME");
            // A non-empty JAVA_HOME wins even if the registry points elsewhere; klist is then
            // looked for under that folder's bin.
            if (!String.IsNullOrEmpty(environmentPath))
            {
                return environmentPath;
            }

            using (var key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"SOFTWARE\JavaSoft\Java Runtime Environment\"))
            {
                if(key != null)
                {
                    String currentVersion = key.GetValue("CurrentVersion").ToString();
                    using (var homeKey = key.OpenSubKey(currentVersion))
                        return homeKey.GetValue("JavaHome").ToString();
                }
            }

            // The 64-bit view is read only when the 32-bit view has no Java Runtime Environment
            // key.
            using (var key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).OpenSubKey(@"SOFTWARE\JavaSoft\Java Runtime Environment\"))
            {
                if (key != null)
                {
                    String currentVersion = key.GetValue("CurrentVersion").ToString();
                    using (var homeKey = key.OpenSubKey(currentVersion))
                        return homeKey.GetValue("JavaHome").ToString();
                }
            }


            return String.Empty;
        }
    }
}
