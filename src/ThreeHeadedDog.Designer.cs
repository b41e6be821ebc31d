using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.DirectoryServices.ActiveDirectory;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.Diagnostics;
using System.Security.Principal;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Security.AccessControl;

namespace ThreeHeadedDog
{
    public partial class ThreeHeadedDog : Form
    {
        #region Designer Controls

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThreeHeadedDog));
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            thdVersionLabel = new System.Windows.Forms.Label();
            settingsTab = new System.Windows.Forms.TabPage();
            proxyBasicAuthPassHolder = new System.Windows.Forms.TextBox();
            proxyBasicAuthUserHolder = new System.Windows.Forms.TextBox();
            proxyCustomAddressHolder = new System.Windows.Forms.TextBox();
            useBasicAuthGroup = new System.Windows.Forms.GroupBox();
            proxyBasicAuthPass = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            proxyBasicAuthUser = new System.Windows.Forms.TextBox();
            proxySettingsGroup = new System.Windows.Forms.GroupBox();
            label12 = new System.Windows.Forms.Label();
            proxyCustomAddress = new System.Windows.Forms.TextBox();
            useBasicAuth = new System.Windows.Forms.CheckBox();
            useSystemProxy = new System.Windows.Forms.CheckBox();
            label8 = new System.Windows.Forms.Label();
            settingsDisableValidation = new System.Windows.Forms.CheckBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            settingsTestREST = new System.Windows.Forms.Button();
            textBoxRESTpassword = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            textBoxRESTuser = new System.Windows.Forms.TextBox();
            label6 = new System.Windows.Forms.Label();
            textBoxMWGuri = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            buttonImport = new System.Windows.Forms.Button();
            validateSettingsCustomLdapServerMessage = new System.Windows.Forms.RichTextBox();
            settingsOrigUsernameHidden = new System.Windows.Forms.TextBox();
            settingsServerHidden = new System.Windows.Forms.TextBox();
            settingsUsernameHidden = new System.Windows.Forms.TextBox();
            settingsPasswordHidden = new System.Windows.Forms.TextBox();
            settingsGroupIntegratedAuth = new System.Windows.Forms.GroupBox();
            settingsPassword = new System.Windows.Forms.TextBox();
            settingsLdapUsernameLabel = new System.Windows.Forms.Label();
            settingsLdapPasswordLabel = new System.Windows.Forms.Label();
            settingsUsername = new System.Windows.Forms.TextBox();
            settingsGroupCustomSettings = new System.Windows.Forms.GroupBox();
            settingsLdapServerLabel = new System.Windows.Forms.Label();
            settingsServer = new System.Windows.Forms.TextBox();
            settingsEnableIntegratedAuth = new System.Windows.Forms.CheckBox();
            settingsCustomLdapCheckbox = new System.Windows.Forms.CheckBox();
            maintenanceTab = new System.Windows.Forms.TabPage();
            runningOnDcMessage = new System.Windows.Forms.RichTextBox();
            validateDomainStatus2 = new System.Windows.Forms.RichTextBox();
            hiddenSearchBox = new System.Windows.Forms.TextBox();
            rawResults = new System.Windows.Forms.TextBox();
            searchInput = new System.Windows.Forms.TextBox();
            panel1 = new System.Windows.Forms.Panel();
            detailsKeyTypesResult = new System.Windows.Forms.TextBox();
            detailsKeyTypesLabel = new System.Windows.Forms.Label();
            upnResult = new System.Windows.Forms.TextBox();
            createdResult = new System.Windows.Forms.TextBox();
            versionResult = new System.Windows.Forms.TextBox();
            nameResult = new System.Windows.Forms.TextBox();
            descResult = new System.Windows.Forms.TextBox();
            dnResult = new System.Windows.Forms.TextBox();
            usernameResult = new System.Windows.Forms.TextBox();
            spnResult = new System.Windows.Forms.ListBox();
            addSpnBtn = new System.Windows.Forms.Button();
            detailsUpnLabel = new System.Windows.Forms.Label();
            detailsSpnsLabel = new System.Windows.Forms.Label();
            detailsCreatedLabel = new System.Windows.Forms.Label();
            detailsKeyVersionLabel = new System.Windows.Forms.Label();
            detailsNameLabel = new System.Windows.Forms.Label();
            detailsDescLabel = new System.Windows.Forms.Label();
            detailsDnLabel = new System.Windows.Forms.Label();
            detailsUsernameLabel = new System.Windows.Forms.Label();
            removeSpnBtn = new System.Windows.Forms.Button();
            resultToTxtBtn = new System.Windows.Forms.Button();
            detailsAddSpnInput = new System.Windows.Forms.TextBox();
            detailsLabel = new System.Windows.Forms.Label();
            searchButton = new System.Windows.Forms.Button();
            searchToolCreated = new System.Windows.Forms.CheckBox();
            resultsLabel = new System.Windows.Forms.Label();
            resultsBox = new System.Windows.Forms.ListBox();
            searchLabel = new System.Windows.Forms.Label();
            creationTab = new System.Windows.Forms.TabPage();
            validateCnMessage = new System.Windows.Forms.RichTextBox();
            cnInput = new System.Windows.Forms.TextBox();
            cnHint = new System.Windows.Forms.Label();
            cnLabel = new System.Windows.Forms.Label();
            altSpnHint = new System.Windows.Forms.Label();
            validateDomainStatus = new System.Windows.Forms.RichTextBox();
            validatePasswordMessage = new System.Windows.Forms.RichTextBox();
            validateExtraSpnsMessage = new System.Windows.Forms.RichTextBox();
            validateFormMessage = new System.Windows.Forms.RichTextBox();
            validatePrimarySpnMessage = new System.Windows.Forms.RichTextBox();
            validateDomainMessage = new System.Windows.Forms.RichTextBox();
            validateDnMessage = new System.Windows.Forms.RichTextBox();
            validateUsernameMessage = new System.Windows.Forms.RichTextBox();
            altSpnInput = new System.Windows.Forms.TextBox();
            password2Input = new System.Windows.Forms.TextBox();
            password1Input = new System.Windows.Forms.TextBox();
            usernameInput = new System.Windows.Forms.TextBox();
            dnPathInput = new System.Windows.Forms.TextBox();
            realmInput = new System.Windows.Forms.TextBox();
            spnInput = new System.Windows.Forms.TextBox();
            enableSocksSpns = new System.Windows.Forms.CheckBox();
            generatePasswd = new System.Windows.Forms.CheckBox();
            enableAes = new System.Windows.Forms.CheckBox();
            altSpnLabel = new System.Windows.Forms.Label();
            passwordLabel = new System.Windows.Forms.Label();
            usernameHint = new System.Windows.Forms.Label();
            usernameLabel = new System.Windows.Forms.Label();
            spnHint = new System.Windows.Forms.Label();
            realmHint = new System.Windows.Forms.Label();
            dnPathHint = new System.Windows.Forms.Label();
            dnPathLabel = new System.Windows.Forms.Label();
            realmLabel = new System.Windows.Forms.Label();
            spnLabel = new System.Windows.Forms.Label();
            passNeverExpires = new System.Windows.Forms.CheckBox();
            noChangePassword = new System.Windows.Forms.CheckBox();
            generateButton = new System.Windows.Forms.Button();
            welcomeTab = new System.Windows.Forms.TabPage();
            switchToSettingsBtn = new System.Windows.Forms.Button();
            communityLinkMessage = new System.Windows.Forms.RichTextBox();
            welcomeExistingLabel = new System.Windows.Forms.Label();
            welcomeNewLabel = new System.Windows.Forms.Label();
            welcomeMainLabel = new System.Windows.Forms.Label();
            switchToMaintenanceTab = new System.Windows.Forms.Button();
            switchToCreationBtn = new System.Windows.Forms.Button();
            formTabs = new System.Windows.Forms.TabControl();
            keytabTab = new System.Windows.Forms.TabPage();
            ktutilTable = new System.Windows.Forms.TableLayoutPanel();
            groupBox1 = new System.Windows.Forms.GroupBox();
            keytabFilename = new System.Windows.Forms.Label();
            javaCheckLabel = new System.Windows.Forms.Label();
            keytabBrowseButton = new System.Windows.Forms.Button();
            panel2 = new System.Windows.Forms.Panel();
            keytabTabs = new System.Windows.Forms.TabControl();
            klistTab = new System.Windows.Forms.TabPage();
            klistResults = new System.Windows.Forms.RichTextBox();
            ktutilTab = new System.Windows.Forms.TabPage();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            panel3 = new System.Windows.Forms.Panel();
            ktutilSpnsDropdown = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            ktutilServiceTypeDropdown = new System.Windows.Forms.ComboBox();
            ktutilSpn = new System.Windows.Forms.TextBox();
            ktutilAdd = new System.Windows.Forms.Button();
            ktutilResults = new System.Windows.Forms.RichTextBox();
            groupExportTab = new System.Windows.Forms.TabPage();
            panel4 = new System.Windows.Forms.Panel();
            label13 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            uploadToMwgMessage = new System.Windows.Forms.RichTextBox();
            restApiXmlOutput = new System.Windows.Forms.RichTextBox();
            label11 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            pictureBox2 = new System.Windows.Forms.PictureBox();
            label9 = new System.Windows.Forms.Label();
            groupList = new System.Windows.Forms.RichTextBox();
            groupsXmlOutput = new System.Windows.Forms.RichTextBox();
            validateDomainStatus3 = new System.Windows.Forms.RichTextBox();
            groupsUpload = new System.Windows.Forms.Button();
            groupsExportButton = new System.Windows.Forms.Button();
            label4 = new System.Windows.Forms.Label();
            groupsFilterLabel = new System.Windows.Forms.Label();
            textBox1 = new System.Windows.Forms.TextBox();
            getGroupsButton = new System.Windows.Forms.Button();
            groupsFilterInput = new System.Windows.Forms.TextBox();
            feedbackButton = new System.Windows.Forms.PictureBox();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            debugLabel = new System.Windows.Forms.Label();
            menuStrip1.SuspendLayout();
            settingsTab.SuspendLayout();
            useBasicAuthGroup.SuspendLayout();
            proxySettingsGroup.SuspendLayout();
            groupBox2.SuspendLayout();
            settingsGroupIntegratedAuth.SuspendLayout();
            settingsGroupCustomSettings.SuspendLayout();
            maintenanceTab.SuspendLayout();
            panel1.SuspendLayout();
            creationTab.SuspendLayout();
            welcomeTab.SuspendLayout();
            formTabs.SuspendLayout();
            keytabTab.SuspendLayout();
            ktutilTable.SuspendLayout();
            groupBox1.SuspendLayout();
            panel2.SuspendLayout();
            keytabTabs.SuspendLayout();
            klistTab.SuspendLayout();
            ktutilTab.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            panel3.SuspendLayout();
            groupExportTab.SuspendLayout();
            panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)feedbackButton).BeginInit();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.BackColor = System.Drawing.SystemColors.MenuBar;
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { fileToolStripMenuItem, helpToolStripMenuItem });
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(674, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { exitToolStripMenuItem });
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            exitToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            exitToolStripMenuItem.Text = "Exit";
            exitToolStripMenuItem.Click += new System.EventHandler(exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { checkForUpdatesToolStripMenuItem, toolStripSeparator1, aboutToolStripMenuItem });
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            helpToolStripMenuItem.Text = "Help";
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            checkForUpdatesToolStripMenuItem.Image = global::ThreeHeadedDog.Properties.Resources.download1;
            checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            checkForUpdatesToolStripMenuItem.Text = "Check for Updates...";
            checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(checkVersion_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // aboutToolStripMenuItem
            // 
            aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            aboutToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            aboutToolStripMenuItem.Text = "About";
            aboutToolStripMenuItem.Click += new System.EventHandler(aboutToolStripMenuItem_Click);
            // 
            // thdVersionLabel
            // 
            thdVersionLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            thdVersionLabel.BackColor = System.Drawing.SystemColors.MenuBar;
            thdVersionLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            thdVersionLabel.Font = new System.Drawing.Font("Open Sans Semibold", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            thdVersionLabel.ForeColor = System.Drawing.Color.Gray;
            thdVersionLabel.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            thdVersionLabel.Location = new System.Drawing.Point(371, 1);
            thdVersionLabel.Name = "thdVersionLabel";
            thdVersionLabel.Size = new System.Drawing.Size(264, 20);
            thdVersionLabel.TabIndex = 4;
            thdVersionLabel.Text = "Version";
            thdVersionLabel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            thdVersionLabel.Click += new System.EventHandler(checkVersion_Click);
            // 
            // settingsTab
            // 
            settingsTab.BackColor = System.Drawing.Color.White;
            settingsTab.Controls.Add(proxyBasicAuthPassHolder);
            settingsTab.Controls.Add(proxyBasicAuthUserHolder);
            settingsTab.Controls.Add(proxyCustomAddressHolder);
            settingsTab.Controls.Add(useBasicAuthGroup);
            settingsTab.Controls.Add(proxySettingsGroup);
            settingsTab.Controls.Add(useBasicAuth);
            settingsTab.Controls.Add(useSystemProxy);
            settingsTab.Controls.Add(label8);
            settingsTab.Controls.Add(settingsDisableValidation);
            settingsTab.Controls.Add(groupBox2);
            settingsTab.Controls.Add(buttonImport);
            settingsTab.Controls.Add(validateSettingsCustomLdapServerMessage);
            settingsTab.Controls.Add(settingsOrigUsernameHidden);
            settingsTab.Controls.Add(settingsServerHidden);
            settingsTab.Controls.Add(settingsUsernameHidden);
            settingsTab.Controls.Add(settingsPasswordHidden);
            settingsTab.Controls.Add(settingsGroupIntegratedAuth);
            settingsTab.Controls.Add(settingsGroupCustomSettings);
            settingsTab.Controls.Add(settingsEnableIntegratedAuth);
            settingsTab.Controls.Add(settingsCustomLdapCheckbox);
            settingsTab.Location = new System.Drawing.Point(4, 24);
            settingsTab.Name = "settingsTab";
            settingsTab.Padding = new System.Windows.Forms.Padding(3);
            settingsTab.Size = new System.Drawing.Size(666, 561);
            settingsTab.TabIndex = 5;
            settingsTab.Text = "Settings";
            // 
            // proxyBasicAuthPassHolder
            // 
            proxyBasicAuthPassHolder.Location = new System.Drawing.Point(625, 357);
            proxyBasicAuthPassHolder.Name = "proxyBasicAuthPassHolder";
            proxyBasicAuthPassHolder.Size = new System.Drawing.Size(23, 22);
            proxyBasicAuthPassHolder.TabIndex = 68;
            proxyBasicAuthPassHolder.TabStop = false;
            proxyBasicAuthPassHolder.Visible = false;
            // 
            // proxyBasicAuthUserHolder
            // 
            proxyBasicAuthUserHolder.Location = new System.Drawing.Point(625, 315);
            proxyBasicAuthUserHolder.Name = "proxyBasicAuthUserHolder";
            proxyBasicAuthUserHolder.Size = new System.Drawing.Size(23, 22);
            proxyBasicAuthUserHolder.TabIndex = 67;
            proxyBasicAuthUserHolder.TabStop = false;
            proxyBasicAuthUserHolder.Visible = false;
            // 
            // proxyCustomAddressHolder
            // 
            proxyCustomAddressHolder.Location = new System.Drawing.Point(625, 197);
            proxyCustomAddressHolder.Name = "proxyCustomAddressHolder";
            proxyCustomAddressHolder.Size = new System.Drawing.Size(23, 22);
            proxyCustomAddressHolder.TabIndex = 66;
            proxyCustomAddressHolder.TabStop = false;
            proxyCustomAddressHolder.Visible = false;
            // 
            // useBasicAuthGroup
            // 
            useBasicAuthGroup.Controls.Add(proxyBasicAuthPass);
            useBasicAuthGroup.Controls.Add(label2);
            useBasicAuthGroup.Controls.Add(label3);
            useBasicAuthGroup.Controls.Add(proxyBasicAuthUser);
            useBasicAuthGroup.Enabled = false;
            useBasicAuthGroup.Location = new System.Drawing.Point(353, 284);
            useBasicAuthGroup.Name = "useBasicAuthGroup";
            useBasicAuthGroup.Size = new System.Drawing.Size(264, 110);
            useBasicAuthGroup.TabIndex = 65;
            useBasicAuthGroup.TabStop = false;
            useBasicAuthGroup.Visible = false;
            // 
            // proxyBasicAuthPass
            // 
            proxyBasicAuthPass.Location = new System.Drawing.Point(17, 74);
            proxyBasicAuthPass.Name = "proxyBasicAuthPass";
            proxyBasicAuthPass.PasswordChar = '*';
            proxyBasicAuthPass.Size = new System.Drawing.Size(229, 22);
            proxyBasicAuthPass.TabIndex = 4;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(11, 13);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(187, 15);
            label2.TabIndex = 1;
            label2.Text = "Username (e.g. domain\\username):";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(11, 56);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(60, 15);
            label3.TabIndex = 2;
            label3.Text = "Password:";
            // 
            // proxyBasicAuthUser
            // 
            proxyBasicAuthUser.Location = new System.Drawing.Point(17, 31);
            proxyBasicAuthUser.Name = "proxyBasicAuthUser";
            proxyBasicAuthUser.Size = new System.Drawing.Size(229, 22);
            proxyBasicAuthUser.TabIndex = 3;
            // 
            // proxySettingsGroup
            // 
            proxySettingsGroup.Controls.Add(label12);
            proxySettingsGroup.Controls.Add(proxyCustomAddress);
            proxySettingsGroup.Enabled = false;
            proxySettingsGroup.Location = new System.Drawing.Point(353, 162);
            proxySettingsGroup.Name = "proxySettingsGroup";
            proxySettingsGroup.Size = new System.Drawing.Size(264, 72);
            proxySettingsGroup.TabIndex = 63;
            proxySettingsGroup.TabStop = false;
            proxySettingsGroup.Visible = false;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(12, 17);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(212, 15);
            label12.TabIndex = 0;
            label12.Text = "Custom Proxy Address (e.g. proxy:port):";
            // 
            // proxyCustomAddress
            // 
            proxyCustomAddress.Location = new System.Drawing.Point(18, 35);
            proxyCustomAddress.Name = "proxyCustomAddress";
            proxyCustomAddress.Size = new System.Drawing.Size(229, 22);
            proxyCustomAddress.TabIndex = 1;
            // 
            // useBasicAuth
            // 
            useBasicAuth.AutoSize = true;
            useBasicAuth.Location = new System.Drawing.Point(346, 259);
            useBasicAuth.Name = "useBasicAuth";
            useBasicAuth.Size = new System.Drawing.Size(203, 19);
            useBasicAuth.TabIndex = 64;
            useBasicAuth.Text = "Enable Basic Proxy Authentication";
            useBasicAuth.UseVisualStyleBackColor = true;
            useBasicAuth.Visible = false;
            useBasicAuth.CheckedChanged += new System.EventHandler(useBasicAuth_CheckedChanged);
            // 
            // useSystemProxy
            // 
            useSystemProxy.AutoSize = true;
            useSystemProxy.Checked = true;
            useSystemProxy.CheckState = System.Windows.Forms.CheckState.Checked;
            useSystemProxy.Location = new System.Drawing.Point(346, 137);
            useSystemProxy.Name = "useSystemProxy";
            useSystemProxy.Size = new System.Drawing.Size(162, 19);
            useSystemProxy.TabIndex = 62;
            useSystemProxy.Text = "Use System Proxy Settings";
            useSystemProxy.UseVisualStyleBackColor = true;
            useSystemProxy.Visible = false;
            useSystemProxy.CheckedChanged += new System.EventHandler(useSystemProxy_CheckedChanged);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            label8.Location = new System.Drawing.Point(377, 31);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(271, 30);
            label8.TabIndex = 61;
            label8.Text = "Directory lookups and validation will automatically\r\nbe disabled if the directory has connection issues.";
            // 
            // settingsDisableValidation
            // 
            settingsDisableValidation.AutoSize = true;
            settingsDisableValidation.Location = new System.Drawing.Point(346, 15);
            settingsDisableValidation.Name = "settingsDisableValidation";
            settingsDisableValidation.Size = new System.Drawing.Size(162, 19);
            settingsDisableValidation.TabIndex = 60;
            settingsDisableValidation.Text = "Disable Directory Lookups";
            settingsDisableValidation.UseVisualStyleBackColor = true;
            settingsDisableValidation.CheckedChanged += new System.EventHandler(settingsDisableValidation_CheckedChanged);
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(settingsTestREST);
            groupBox2.Controls.Add(textBoxRESTpassword);
            groupBox2.Controls.Add(label7);
            groupBox2.Controls.Add(textBoxRESTuser);
            groupBox2.Controls.Add(label6);
            groupBox2.Controls.Add(textBoxMWGuri);
            groupBox2.Controls.Add(label5);
            groupBox2.Location = new System.Drawing.Point(24, 292);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(264, 190);
            groupBox2.TabIndex = 59;
            groupBox2.TabStop = false;
            groupBox2.Text = "Web Gateway REST API";
            // 
            // settingsTestREST
            // 
            settingsTestREST.AutoSize = true;
            settingsTestREST.DialogResult = System.Windows.Forms.DialogResult.OK;
            settingsTestREST.Location = new System.Drawing.Point(145, 156);
            settingsTestREST.Margin = new System.Windows.Forms.Padding(2);
            settingsTestREST.Name = "settingsTestREST";
            settingsTestREST.Size = new System.Drawing.Size(101, 25);
            settingsTestREST.TabIndex = 59;
            settingsTestREST.Text = "Test Connection";
            settingsTestREST.UseVisualStyleBackColor = true;
            settingsTestREST.Click += new System.EventHandler(settingsTestREST_Click);
            // 
            // textBoxRESTpassword
            // 
            textBoxRESTpassword.Location = new System.Drawing.Point(18, 124);
            textBoxRESTpassword.Margin = new System.Windows.Forms.Padding(2);
            textBoxRESTpassword.Name = "textBoxRESTpassword";
            textBoxRESTpassword.PasswordChar = '*';
            textBoxRESTpassword.Size = new System.Drawing.Size(229, 22);
            textBoxRESTpassword.TabIndex = 58;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(11, 21);
            label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(179, 15);
            label7.TabIndex = 53;
            label7.Text = "Address (e.g. https://x.x.x.x:4712):";
            label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxRESTuser
            // 
            textBoxRESTuser.Location = new System.Drawing.Point(18, 82);
            textBoxRESTuser.Margin = new System.Windows.Forms.Padding(2);
            textBoxRESTuser.Name = "textBoxRESTuser";
            textBoxRESTuser.Size = new System.Drawing.Size(229, 22);
            textBoxRESTuser.TabIndex = 57;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(12, 65);
            label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(62, 15);
            label6.TabIndex = 54;
            label6.Text = "Username:";
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxMWGuri
            // 
            textBoxMWGuri.Location = new System.Drawing.Point(18, 40);
            textBoxMWGuri.Margin = new System.Windows.Forms.Padding(2);
            textBoxMWGuri.Name = "textBoxMWGuri";
            textBoxMWGuri.Size = new System.Drawing.Size(229, 22);
            textBoxMWGuri.TabIndex = 56;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(11, 107);
            label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(60, 15);
            label5.TabIndex = 55;
            label5.Text = "Password:";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonImport
            // 
            buttonImport.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonImport.Location = new System.Drawing.Point(215, 487);
            buttonImport.Margin = new System.Windows.Forms.Padding(2);
            buttonImport.Name = "buttonImport";
            buttonImport.Size = new System.Drawing.Size(56, 25);
            buttonImport.TabIndex = 52;
            buttonImport.Text = "Import";
            buttonImport.UseVisualStyleBackColor = true;
            buttonImport.Visible = false;
            buttonImport.Click += new System.EventHandler(buttonImport_Click);
            // 
            // validateSettingsCustomLdapServerMessage
            // 
            validateSettingsCustomLdapServerMessage.BackColor = System.Drawing.Color.White;
            validateSettingsCustomLdapServerMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            validateSettingsCustomLdapServerMessage.Location = new System.Drawing.Point(294, 67);
            validateSettingsCustomLdapServerMessage.Name = "validateSettingsCustomLdapServerMessage";
            validateSettingsCustomLdapServerMessage.ReadOnly = true;
            validateSettingsCustomLdapServerMessage.Size = new System.Drawing.Size(129, 34);
            validateSettingsCustomLdapServerMessage.TabIndex = 51;
            validateSettingsCustomLdapServerMessage.TabStop = false;
            validateSettingsCustomLdapServerMessage.Text = "                                                 ";
            // 
            // settingsOrigUsernameHidden
            // 
            settingsOrigUsernameHidden.Location = new System.Drawing.Point(295, 169);
            settingsOrigUsernameHidden.Name = "settingsOrigUsernameHidden";
            settingsOrigUsernameHidden.Size = new System.Drawing.Size(23, 22);
            settingsOrigUsernameHidden.TabIndex = 50;
            settingsOrigUsernameHidden.TabStop = false;
            settingsOrigUsernameHidden.Visible = false;
            // 
            // settingsServerHidden
            // 
            settingsServerHidden.Location = new System.Drawing.Point(295, 40);
            settingsServerHidden.Name = "settingsServerHidden";
            settingsServerHidden.Size = new System.Drawing.Size(23, 22);
            settingsServerHidden.TabIndex = 44;
            settingsServerHidden.TabStop = false;
            settingsServerHidden.Visible = false;
            // 
            // settingsUsernameHidden
            // 
            settingsUsernameHidden.Location = new System.Drawing.Point(295, 208);
            settingsUsernameHidden.Name = "settingsUsernameHidden";
            settingsUsernameHidden.Size = new System.Drawing.Size(23, 22);
            settingsUsernameHidden.TabIndex = 45;
            settingsUsernameHidden.TabStop = false;
            settingsUsernameHidden.Visible = false;
            // 
            // settingsPasswordHidden
            // 
            settingsPasswordHidden.Location = new System.Drawing.Point(294, 247);
            settingsPasswordHidden.Name = "settingsPasswordHidden";
            settingsPasswordHidden.Size = new System.Drawing.Size(23, 22);
            settingsPasswordHidden.TabIndex = 46;
            settingsPasswordHidden.TabStop = false;
            settingsPasswordHidden.Visible = false;
            // 
            // settingsGroupIntegratedAuth
            // 
            settingsGroupIntegratedAuth.Controls.Add(settingsPassword);
            settingsGroupIntegratedAuth.Controls.Add(settingsLdapUsernameLabel);
            settingsGroupIntegratedAuth.Controls.Add(settingsLdapPasswordLabel);
            settingsGroupIntegratedAuth.Controls.Add(settingsUsername);
            settingsGroupIntegratedAuth.Enabled = false;
            settingsGroupIntegratedAuth.Location = new System.Drawing.Point(24, 162);
            settingsGroupIntegratedAuth.Name = "settingsGroupIntegratedAuth";
            settingsGroupIntegratedAuth.Size = new System.Drawing.Size(264, 110);
            settingsGroupIntegratedAuth.TabIndex = 3;
            settingsGroupIntegratedAuth.TabStop = false;
            // 
            // settingsPassword
            // 
            settingsPassword.Location = new System.Drawing.Point(17, 74);
            settingsPassword.Name = "settingsPassword";
            settingsPassword.PasswordChar = '*';
            settingsPassword.Size = new System.Drawing.Size(229, 22);
            settingsPassword.TabIndex = 4;
            // 
            // settingsLdapUsernameLabel
            // 
            settingsLdapUsernameLabel.AutoSize = true;
            settingsLdapUsernameLabel.Location = new System.Drawing.Point(11, 13);
            settingsLdapUsernameLabel.Name = "settingsLdapUsernameLabel";
            settingsLdapUsernameLabel.Size = new System.Drawing.Size(187, 15);
            settingsLdapUsernameLabel.TabIndex = 1;
            settingsLdapUsernameLabel.Text = "Username (e.g. domain\\username):";
            // 
            // settingsLdapPasswordLabel
            // 
            settingsLdapPasswordLabel.AutoSize = true;
            settingsLdapPasswordLabel.Location = new System.Drawing.Point(11, 56);
            settingsLdapPasswordLabel.Name = "settingsLdapPasswordLabel";
            settingsLdapPasswordLabel.Size = new System.Drawing.Size(60, 15);
            settingsLdapPasswordLabel.TabIndex = 2;
            settingsLdapPasswordLabel.Text = "Password:";
            // 
            // settingsUsername
            // 
            settingsUsername.Location = new System.Drawing.Point(17, 31);
            settingsUsername.Name = "settingsUsername";
            settingsUsername.Size = new System.Drawing.Size(229, 22);
            settingsUsername.TabIndex = 3;
            // 
            // settingsGroupCustomSettings
            // 
            settingsGroupCustomSettings.Controls.Add(settingsLdapServerLabel);
            settingsGroupCustomSettings.Controls.Add(settingsServer);
            settingsGroupCustomSettings.Enabled = false;
            settingsGroupCustomSettings.Location = new System.Drawing.Point(24, 40);
            settingsGroupCustomSettings.Name = "settingsGroupCustomSettings";
            settingsGroupCustomSettings.Size = new System.Drawing.Size(264, 72);
            settingsGroupCustomSettings.TabIndex = 1;
            settingsGroupCustomSettings.TabStop = false;
            // 
            // settingsLdapServerLabel
            // 
            settingsLdapServerLabel.AutoSize = true;
            settingsLdapServerLabel.Location = new System.Drawing.Point(12, 17);
            settingsLdapServerLabel.Name = "settingsLdapServerLabel";
            settingsLdapServerLabel.Size = new System.Drawing.Size(119, 15);
            settingsLdapServerLabel.TabIndex = 0;
            settingsLdapServerLabel.Text = "Server (FQDN, not IP):";
            // 
            // settingsServer
            // 
            settingsServer.Location = new System.Drawing.Point(18, 35);
            settingsServer.Name = "settingsServer";
            settingsServer.Size = new System.Drawing.Size(229, 22);
            settingsServer.TabIndex = 1;
            settingsServer.Leave += new System.EventHandler(settingsLdapServerChange);
            // 
            // settingsEnableIntegratedAuth
            // 
            settingsEnableIntegratedAuth.AutoSize = true;
            settingsEnableIntegratedAuth.Checked = true;
            settingsEnableIntegratedAuth.CheckState = System.Windows.Forms.CheckState.Checked;
            settingsEnableIntegratedAuth.Location = new System.Drawing.Point(17, 137);
            settingsEnableIntegratedAuth.Name = "settingsEnableIntegratedAuth";
            settingsEnableIntegratedAuth.Size = new System.Drawing.Size(180, 19);
            settingsEnableIntegratedAuth.TabIndex = 2;
            settingsEnableIntegratedAuth.Text = "Use integrated authentication";
            settingsEnableIntegratedAuth.UseVisualStyleBackColor = true;
            settingsEnableIntegratedAuth.CheckedChanged += new System.EventHandler(settingsEnableIntegratedAuth_CheckedChanged);
            // 
            // settingsCustomLdapCheckbox
            // 
            settingsCustomLdapCheckbox.AutoSize = true;
            settingsCustomLdapCheckbox.Location = new System.Drawing.Point(17, 15);
            settingsCustomLdapCheckbox.Name = "settingsCustomLdapCheckbox";
            settingsCustomLdapCheckbox.Size = new System.Drawing.Size(151, 19);
            settingsCustomLdapCheckbox.TabIndex = 0;
            settingsCustomLdapCheckbox.Text = "Use custom LDAP server";
            settingsCustomLdapCheckbox.UseVisualStyleBackColor = true;
            settingsCustomLdapCheckbox.CheckStateChanged += new System.EventHandler(settingsCustomLdapCheckbox_CheckStateChanged);
            // 
            // maintenanceTab
            // 
            maintenanceTab.BackColor = System.Drawing.Color.White;
            maintenanceTab.Controls.Add(runningOnDcMessage);
            maintenanceTab.Controls.Add(validateDomainStatus2);
            maintenanceTab.Controls.Add(hiddenSearchBox);
            maintenanceTab.Controls.Add(rawResults);
            maintenanceTab.Controls.Add(searchInput);
            maintenanceTab.Controls.Add(panel1);
            maintenanceTab.Controls.Add(searchButton);
            maintenanceTab.Controls.Add(searchToolCreated);
            maintenanceTab.Controls.Add(resultsLabel);
            maintenanceTab.Controls.Add(resultsBox);
            maintenanceTab.Controls.Add(searchLabel);
            maintenanceTab.Location = new System.Drawing.Point(4, 24);
            maintenanceTab.Name = "maintenanceTab";
            maintenanceTab.Padding = new System.Windows.Forms.Padding(3);
            maintenanceTab.Size = new System.Drawing.Size(666, 561);
            maintenanceTab.TabIndex = 1;
            maintenanceTab.Text = "Maintenance";
            // 
            // runningOnDcMessage
            // 
            runningOnDcMessage.BackColor = System.Drawing.Color.White;
            runningOnDcMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            runningOnDcMessage.ForeColor = System.Drawing.Color.FromArgb(192, 24, 24);
            runningOnDcMessage.Location = new System.Drawing.Point(343, 28);
            runningOnDcMessage.Name = "runningOnDcMessage";
            runningOnDcMessage.ReadOnly = true;
            runningOnDcMessage.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            runningOnDcMessage.Size = new System.Drawing.Size(323, 19);
            runningOnDcMessage.TabIndex = 55;
            runningOnDcMessage.TabStop = false;
            runningOnDcMessage.Text = "                                                 ";
            // 
            // validateDomainStatus2
            // 
            validateDomainStatus2.BackColor = System.Drawing.Color.White;
            validateDomainStatus2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            validateDomainStatus2.Location = new System.Drawing.Point(505, 3);
            validateDomainStatus2.Name = "validateDomainStatus2";
            validateDomainStatus2.ReadOnly = true;
            validateDomainStatus2.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            validateDomainStatus2.Size = new System.Drawing.Size(158, 28);
            validateDomainStatus2.TabIndex = 54;
            validateDomainStatus2.TabStop = false;
            validateDomainStatus2.Text = "                                                 ";
            // 
            // hiddenSearchBox
            // 
            hiddenSearchBox.Location = new System.Drawing.Point(213, 3);
            hiddenSearchBox.Name = "hiddenSearchBox";
            hiddenSearchBox.Size = new System.Drawing.Size(15, 22);
            hiddenSearchBox.TabIndex = 43;
            hiddenSearchBox.Visible = false;
            // 
            // rawResults
            // 
            rawResults.Location = new System.Drawing.Point(13, 478);
            rawResults.Multiline = true;
            rawResults.Name = "rawResults";
            rawResults.Size = new System.Drawing.Size(296, 72);
            rawResults.TabIndex = 6;
            rawResults.TabStop = false;
            rawResults.Visible = false;
            // 
            // searchInput
            // 
            searchInput.Enabled = false;
            searchInput.Location = new System.Drawing.Point(13, 25);
            searchInput.Name = "searchInput";
            searchInput.Size = new System.Drawing.Size(220, 22);
            searchInput.TabIndex = 1;
            searchInput.Text = "Created by ZenleRen Kerberos Tool";
            searchInput.KeyDown += new System.Windows.Forms.KeyEventHandler(searchInput_KeyDown);
            // 
            // panel1
            // 
            panel1.Controls.Add(detailsKeyTypesResult);
            panel1.Controls.Add(detailsKeyTypesLabel);
            panel1.Controls.Add(upnResult);
            panel1.Controls.Add(createdResult);
            panel1.Controls.Add(versionResult);
            panel1.Controls.Add(nameResult);
            panel1.Controls.Add(descResult);
            panel1.Controls.Add(dnResult);
            panel1.Controls.Add(usernameResult);
            panel1.Controls.Add(spnResult);
            panel1.Controls.Add(addSpnBtn);
            panel1.Controls.Add(detailsUpnLabel);
            panel1.Controls.Add(detailsSpnsLabel);
            panel1.Controls.Add(detailsCreatedLabel);
            panel1.Controls.Add(detailsKeyVersionLabel);
            panel1.Controls.Add(detailsNameLabel);
            panel1.Controls.Add(detailsDescLabel);
            panel1.Controls.Add(detailsDnLabel);
            panel1.Controls.Add(detailsUsernameLabel);
            panel1.Controls.Add(removeSpnBtn);
            panel1.Controls.Add(resultToTxtBtn);
            panel1.Controls.Add(detailsAddSpnInput);
            panel1.Controls.Add(detailsLabel);
            panel1.Location = new System.Drawing.Point(315, 84);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(347, 466);
            panel1.TabIndex = 41;
            // 
            // detailsKeyTypesResult
            // 
            detailsKeyTypesResult.Location = new System.Drawing.Point(78, 156);
            detailsKeyTypesResult.Name = "detailsKeyTypesResult";
            detailsKeyTypesResult.ReadOnly = true;
            detailsKeyTypesResult.Size = new System.Drawing.Size(265, 22);
            detailsKeyTypesResult.TabIndex = 5;
            // 
            // detailsKeyTypesLabel
            // 
            detailsKeyTypesLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            detailsKeyTypesLabel.AutoSize = true;
            detailsKeyTypesLabel.Location = new System.Drawing.Point(12, 157);
            detailsKeyTypesLabel.Name = "detailsKeyTypesLabel";
            detailsKeyTypesLabel.Size = new System.Drawing.Size(59, 15);
            detailsKeyTypesLabel.TabIndex = 58;
            detailsKeyTypesLabel.Text = "Key Types";
            detailsKeyTypesLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // upnResult
            // 
            upnResult.Location = new System.Drawing.Point(78, 207);
            upnResult.Name = "upnResult";
            upnResult.ReadOnly = true;
            upnResult.Size = new System.Drawing.Size(265, 22);
            upnResult.TabIndex = 6;
            // 
            // createdResult
            // 
            createdResult.Location = new System.Drawing.Point(78, 182);
            createdResult.Name = "createdResult";
            createdResult.ReadOnly = true;
            createdResult.Size = new System.Drawing.Size(265, 22);
            createdResult.TabIndex = 5;
            // 
            // versionResult
            // 
            versionResult.Location = new System.Drawing.Point(78, 130);
            versionResult.Name = "versionResult";
            versionResult.ReadOnly = true;
            versionResult.Size = new System.Drawing.Size(265, 22);
            versionResult.TabIndex = 4;
            // 
            // nameResult
            // 
            nameResult.Location = new System.Drawing.Point(78, 105);
            nameResult.Name = "nameResult";
            nameResult.ReadOnly = true;
            nameResult.Size = new System.Drawing.Size(265, 22);
            nameResult.TabIndex = 3;
            // 
            // descResult
            // 
            descResult.Location = new System.Drawing.Point(78, 80);
            descResult.Name = "descResult";
            descResult.ReadOnly = true;
            descResult.Size = new System.Drawing.Size(265, 22);
            descResult.TabIndex = 2;
            // 
            // dnResult
            // 
            dnResult.Location = new System.Drawing.Point(78, 55);
            dnResult.Name = "dnResult";
            dnResult.ReadOnly = true;
            dnResult.Size = new System.Drawing.Size(265, 22);
            dnResult.TabIndex = 1;
            // 
            // usernameResult
            // 
            usernameResult.Location = new System.Drawing.Point(78, 30);
            usernameResult.Name = "usernameResult";
            usernameResult.ReadOnly = true;
            usernameResult.Size = new System.Drawing.Size(265, 22);
            usernameResult.TabIndex = 0;
            // 
            // spnResult
            // 
            spnResult.FormattingEnabled = true;
            spnResult.ItemHeight = 15;
            spnResult.Location = new System.Drawing.Point(78, 235);
            spnResult.Name = "spnResult";
            spnResult.Size = new System.Drawing.Size(265, 139);
            spnResult.TabIndex = 7;
            // 
            // addSpnBtn
            // 
            addSpnBtn.Location = new System.Drawing.Point(3, 409);
            addSpnBtn.Name = "addSpnBtn";
            addSpnBtn.Size = new System.Drawing.Size(69, 23);
            addSpnBtn.TabIndex = 9;
            addSpnBtn.Text = "Add SPN";
            addSpnBtn.UseVisualStyleBackColor = true;
            addSpnBtn.Click += new System.EventHandler(addspn_Click);
            // 
            // detailsUpnLabel
            // 
            detailsUpnLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            detailsUpnLabel.AutoSize = true;
            detailsUpnLabel.Location = new System.Drawing.Point(42, 210);
            detailsUpnLabel.Name = "detailsUpnLabel";
            detailsUpnLabel.Size = new System.Drawing.Size(30, 15);
            detailsUpnLabel.TabIndex = 56;
            detailsUpnLabel.Text = "UPN";
            detailsUpnLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // detailsSpnsLabel
            // 
            detailsSpnsLabel.AutoSize = true;
            detailsSpnsLabel.Location = new System.Drawing.Point(39, 235);
            detailsSpnsLabel.Name = "detailsSpnsLabel";
            detailsSpnsLabel.Size = new System.Drawing.Size(33, 15);
            detailsSpnsLabel.TabIndex = 55;
            detailsSpnsLabel.Text = "SPNs";
            // 
            // detailsCreatedLabel
            // 
            detailsCreatedLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            detailsCreatedLabel.AutoSize = true;
            detailsCreatedLabel.Location = new System.Drawing.Point(25, 185);
            detailsCreatedLabel.Name = "detailsCreatedLabel";
            detailsCreatedLabel.Size = new System.Drawing.Size(47, 15);
            detailsCreatedLabel.TabIndex = 54;
            detailsCreatedLabel.Text = "Created";
            detailsCreatedLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // detailsKeyVersionLabel
            // 
            detailsKeyVersionLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            detailsKeyVersionLabel.AutoSize = true;
            detailsKeyVersionLabel.Location = new System.Drawing.Point(4, 133);
            detailsKeyVersionLabel.Name = "detailsKeyVersionLabel";
            detailsKeyVersionLabel.Size = new System.Drawing.Size(68, 15);
            detailsKeyVersionLabel.TabIndex = 53;
            detailsKeyVersionLabel.Text = "Key Version";
            detailsKeyVersionLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // detailsNameLabel
            // 
            detailsNameLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            detailsNameLabel.AutoSize = true;
            detailsNameLabel.Location = new System.Drawing.Point(35, 108);
            detailsNameLabel.Name = "detailsNameLabel";
            detailsNameLabel.Size = new System.Drawing.Size(37, 15);
            detailsNameLabel.TabIndex = 52;
            detailsNameLabel.Text = "Name";
            detailsNameLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // detailsDescLabel
            // 
            detailsDescLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            detailsDescLabel.AutoSize = true;
            detailsDescLabel.Location = new System.Drawing.Point(6, 83);
            detailsDescLabel.Name = "detailsDescLabel";
            detailsDescLabel.Size = new System.Drawing.Size(66, 15);
            detailsDescLabel.TabIndex = 51;
            detailsDescLabel.Text = "Description";
            detailsDescLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // detailsDnLabel
            // 
            detailsDnLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            detailsDnLabel.AutoSize = true;
            detailsDnLabel.Location = new System.Drawing.Point(49, 58);
            detailsDnLabel.Name = "detailsDnLabel";
            detailsDnLabel.Size = new System.Drawing.Size(23, 15);
            detailsDnLabel.TabIndex = 50;
            detailsDnLabel.Text = "DN";
            detailsDnLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // detailsUsernameLabel
            // 
            detailsUsernameLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            detailsUsernameLabel.AutoSize = true;
            detailsUsernameLabel.Location = new System.Drawing.Point(13, 33);
            detailsUsernameLabel.Name = "detailsUsernameLabel";
            detailsUsernameLabel.Size = new System.Drawing.Size(59, 15);
            detailsUsernameLabel.TabIndex = 49;
            detailsUsernameLabel.Text = "Username";
            detailsUsernameLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // removeSpnBtn
            // 
            removeSpnBtn.Location = new System.Drawing.Point(258, 380);
            removeSpnBtn.Name = "removeSpnBtn";
            removeSpnBtn.Size = new System.Drawing.Size(85, 23);
            removeSpnBtn.TabIndex = 8;
            removeSpnBtn.Text = "Remove SPN";
            removeSpnBtn.UseVisualStyleBackColor = true;
            removeSpnBtn.Click += new System.EventHandler(removeSpn_Click);
            // 
            // resultToTxtBtn
            // 
            resultToTxtBtn.Location = new System.Drawing.Point(3, 440);
            resultToTxtBtn.Name = "resultToTxtBtn";
            resultToTxtBtn.Size = new System.Drawing.Size(133, 23);
            resultToTxtBtn.TabIndex = 11;
            resultToTxtBtn.Text = "Results to Text File";
            resultToTxtBtn.UseVisualStyleBackColor = true;
            resultToTxtBtn.Click += new System.EventHandler(resultsToTextFile);
            // 
            // detailsAddSpnInput
            // 
            detailsAddSpnInput.Location = new System.Drawing.Point(78, 409);
            detailsAddSpnInput.Name = "detailsAddSpnInput";
            detailsAddSpnInput.Size = new System.Drawing.Size(265, 22);
            detailsAddSpnInput.TabIndex = 10;
            // 
            // detailsLabel
            // 
            detailsLabel.AutoSize = true;
            detailsLabel.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            detailsLabel.Location = new System.Drawing.Point(9, 0);
            detailsLabel.Name = "detailsLabel";
            detailsLabel.Size = new System.Drawing.Size(128, 22);
            detailsLabel.TabIndex = 42;
            detailsLabel.Text = "Account Details";
            // 
            // searchButton
            // 
            searchButton.Location = new System.Drawing.Point(234, 24);
            searchButton.Name = "searchButton";
            searchButton.Size = new System.Drawing.Size(75, 23);
            searchButton.TabIndex = 2;
            searchButton.Text = "Search";
            searchButton.UseVisualStyleBackColor = true;
            searchButton.Click += new System.EventHandler(searchLdap);
            // 
            // searchToolCreated
            // 
            searchToolCreated.AutoSize = true;
            searchToolCreated.Checked = true;
            searchToolCreated.CheckState = System.Windows.Forms.CheckState.Checked;
            searchToolCreated.Font = new System.Drawing.Font("Open Sans", 7F);
            searchToolCreated.Location = new System.Drawing.Point(17, 53);
            searchToolCreated.Name = "searchToolCreated";
            searchToolCreated.Size = new System.Drawing.Size(259, 18);
            searchToolCreated.TabIndex = 3;
            searchToolCreated.Text = "Show accounts created by ZenleRen Kerberos Tool";
            searchToolCreated.UseVisualStyleBackColor = true;
            searchToolCreated.CheckedChanged += new System.EventHandler(searchToolCreated_Clicked);
            // 
            // resultsLabel
            // 
            resultsLabel.AutoSize = true;
            resultsLabel.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            resultsLabel.Location = new System.Drawing.Point(9, 84);
            resultsLabel.Name = "resultsLabel";
            resultsLabel.Size = new System.Drawing.Size(65, 22);
            resultsLabel.TabIndex = 4;
            resultsLabel.Text = "Results";
            // 
            // resultsBox
            // 
            resultsBox.FormattingEnabled = true;
            resultsBox.ItemHeight = 15;
            resultsBox.Location = new System.Drawing.Point(13, 109);
            resultsBox.Name = "resultsBox";
            resultsBox.ScrollAlwaysVisible = true;
            resultsBox.Size = new System.Drawing.Size(296, 349);
            resultsBox.TabIndex = 5;
            resultsBox.SelectedIndexChanged += new System.EventHandler(resultsBox_SelectedIndexChanged);
            // 
            // searchLabel
            // 
            searchLabel.AutoSize = true;
            searchLabel.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            searchLabel.Location = new System.Drawing.Point(9, 3);
            searchLabel.Name = "searchLabel";
            searchLabel.Size = new System.Drawing.Size(62, 22);
            searchLabel.TabIndex = 0;
            searchLabel.Text = "Search";
            // 
            // creationTab
            // 
            creationTab.BackColor = System.Drawing.Color.White;
            creationTab.Controls.Add(validateCnMessage);
            creationTab.Controls.Add(cnInput);
            creationTab.Controls.Add(cnHint);
            creationTab.Controls.Add(cnLabel);
            creationTab.Controls.Add(altSpnHint);
            creationTab.Controls.Add(validateDomainStatus);
            creationTab.Controls.Add(validatePasswordMessage);
            creationTab.Controls.Add(validateExtraSpnsMessage);
            creationTab.Controls.Add(validateFormMessage);
            creationTab.Controls.Add(validatePrimarySpnMessage);
            creationTab.Controls.Add(validateDomainMessage);
            creationTab.Controls.Add(validateDnMessage);
            creationTab.Controls.Add(validateUsernameMessage);
            creationTab.Controls.Add(altSpnInput);
            creationTab.Controls.Add(password2Input);
            creationTab.Controls.Add(password1Input);
            creationTab.Controls.Add(usernameInput);
            creationTab.Controls.Add(dnPathInput);
            creationTab.Controls.Add(realmInput);
            creationTab.Controls.Add(spnInput);
            creationTab.Controls.Add(enableSocksSpns);
            creationTab.Controls.Add(generatePasswd);
            creationTab.Controls.Add(enableAes);
            creationTab.Controls.Add(altSpnLabel);
            creationTab.Controls.Add(passwordLabel);
            creationTab.Controls.Add(usernameHint);
            creationTab.Controls.Add(usernameLabel);
            creationTab.Controls.Add(spnHint);
            creationTab.Controls.Add(realmHint);
            creationTab.Controls.Add(dnPathHint);
            creationTab.Controls.Add(dnPathLabel);
            creationTab.Controls.Add(realmLabel);
            creationTab.Controls.Add(spnLabel);
            creationTab.Controls.Add(passNeverExpires);
            creationTab.Controls.Add(noChangePassword);
            creationTab.Controls.Add(generateButton);
            creationTab.Location = new System.Drawing.Point(4, 24);
            creationTab.Name = "creationTab";
            creationTab.Padding = new System.Windows.Forms.Padding(3);
            creationTab.Size = new System.Drawing.Size(666, 561);
            creationTab.TabIndex = 0;
            creationTab.Text = "Creation";
            // 
            // validateCnMessage
            // 
            validateCnMessage.BackColor = System.Drawing.Color.White;
            validateCnMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            validateCnMessage.Location = new System.Drawing.Point(258, 36);
            validateCnMessage.Name = "validateCnMessage";
            validateCnMessage.ReadOnly = true;
            validateCnMessage.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            validateCnMessage.Size = new System.Drawing.Size(278, 29);
            validateCnMessage.TabIndex = 57;
            validateCnMessage.TabStop = false;
            validateCnMessage.Text = "                                                 ";
            // 
            // cnInput
            // 
            cnInput.Location = new System.Drawing.Point(9, 25);
            cnInput.Name = "cnInput";
            cnInput.Size = new System.Drawing.Size(240, 22);
            cnInput.TabIndex = 0;
            cnInput.Tag = "cn";
            cnInput.Leave += new System.EventHandler(validation_rules);
            // 
            // cnHint
            // 
            cnHint.AutoSize = true;
            cnHint.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            cnHint.Location = new System.Drawing.Point(255, 20);
            cnHint.Name = "cnHint";
            cnHint.Size = new System.Drawing.Size(234, 15);
            cnHint.TabIndex = 56;
            cnHint.Text = "e.g. ZenleRen Web Gateway Kerberos Account";
            // 
            // cnLabel
            // 
            cnLabel.AutoSize = true;
            cnLabel.Location = new System.Drawing.Point(6, 6);
            cnLabel.Name = "cnLabel";
            cnLabel.Size = new System.Drawing.Size(115, 15);
            cnLabel.TabIndex = 55;
            cnLabel.Text = "Common Name (CN):";
            // 
            // altSpnHint
            // 
            altSpnHint.AutoSize = true;
            altSpnHint.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            altSpnHint.Location = new System.Drawing.Point(249, 419);
            altSpnHint.Name = "altSpnHint";
            altSpnHint.Size = new System.Drawing.Size(148, 75);
            altSpnHint.TabIndex = 43;
            altSpnHint.Text = "Examples:\r\nproxy.corp.example\r\nvip.corp.example\r\nmwg1.corp.example\r\nmwg2.corp.example";
            // 
            // validateDomainStatus
            // 
            validateDomainStatus.BackColor = System.Drawing.Color.White;
            validateDomainStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            validateDomainStatus.Location = new System.Drawing.Point(505, 3);
            validateDomainStatus.Name = "validateDomainStatus";
            validateDomainStatus.ReadOnly = true;
            validateDomainStatus.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            validateDomainStatus.Size = new System.Drawing.Size(161, 28);
            validateDomainStatus.TabIndex = 53;
            validateDomainStatus.TabStop = false;
            validateDomainStatus.Text = "                                                 ";
            // 
            // validatePasswordMessage
            // 
            validatePasswordMessage.BackColor = System.Drawing.Color.White;
            validatePasswordMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            validatePasswordMessage.Location = new System.Drawing.Point(501, 281);
            validatePasswordMessage.Name = "validatePasswordMessage";
            validatePasswordMessage.ReadOnly = true;
            validatePasswordMessage.Size = new System.Drawing.Size(161, 46);
            validatePasswordMessage.TabIndex = 52;
            validatePasswordMessage.TabStop = false;
            validatePasswordMessage.Text = "                                                 ";
            // 
            // validateExtraSpnsMessage
            // 
            validateExtraSpnsMessage.BackColor = System.Drawing.Color.White;
            validateExtraSpnsMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            validateExtraSpnsMessage.Font = new System.Drawing.Font("Open Sans", 8F);
            validateExtraSpnsMessage.Location = new System.Drawing.Point(252, 419);
            validateExtraSpnsMessage.Name = "validateExtraSpnsMessage";
            validateExtraSpnsMessage.ReadOnly = true;
            validateExtraSpnsMessage.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedHorizontal;
            validateExtraSpnsMessage.Size = new System.Drawing.Size(407, 107);
            validateExtraSpnsMessage.TabIndex = 51;
            validateExtraSpnsMessage.TabStop = false;
            validateExtraSpnsMessage.Text = "                                                 ";
            // 
            // validateFormMessage
            // 
            validateFormMessage.BackColor = System.Drawing.Color.White;
            validateFormMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            validateFormMessage.Location = new System.Drawing.Point(134, 532);
            validateFormMessage.Name = "validateFormMessage";
            validateFormMessage.ReadOnly = true;
            validateFormMessage.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            validateFormMessage.Size = new System.Drawing.Size(278, 18);
            validateFormMessage.TabIndex = 50;
            validateFormMessage.TabStop = false;
            validateFormMessage.Text = "                                                 ";
            // 
            // validatePrimarySpnMessage
            // 
            validatePrimarySpnMessage.BackColor = System.Drawing.Color.White;
            validatePrimarySpnMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            validatePrimarySpnMessage.Location = new System.Drawing.Point(258, 80);
            validatePrimarySpnMessage.Name = "validatePrimarySpnMessage";
            validatePrimarySpnMessage.ReadOnly = true;
            validatePrimarySpnMessage.Size = new System.Drawing.Size(278, 35);
            validatePrimarySpnMessage.TabIndex = 49;
            validatePrimarySpnMessage.TabStop = false;
            validatePrimarySpnMessage.Text = "                                                 ";
            // 
            // validateDomainMessage
            // 
            validateDomainMessage.BackColor = System.Drawing.Color.White;
            validateDomainMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            validateDomainMessage.Location = new System.Drawing.Point(258, 129);
            validateDomainMessage.Name = "validateDomainMessage";
            validateDomainMessage.ReadOnly = true;
            validateDomainMessage.Size = new System.Drawing.Size(278, 35);
            validateDomainMessage.TabIndex = 48;
            validateDomainMessage.TabStop = false;
            validateDomainMessage.Tag = "realm";
            validateDomainMessage.Text = "                                                 ";
            // 
            // validateDnMessage
            // 
            validateDnMessage.BackColor = System.Drawing.Color.White;
            validateDnMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            validateDnMessage.Location = new System.Drawing.Point(258, 177);
            validateDnMessage.Name = "validateDnMessage";
            validateDnMessage.ReadOnly = true;
            validateDnMessage.Size = new System.Drawing.Size(278, 35);
            validateDnMessage.TabIndex = 47;
            validateDnMessage.TabStop = false;
            validateDnMessage.Text = "                                                 ";
            // 
            // validateUsernameMessage
            // 
            validateUsernameMessage.BackColor = System.Drawing.Color.White;
            validateUsernameMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            validateUsernameMessage.Location = new System.Drawing.Point(258, 228);
            validateUsernameMessage.Name = "validateUsernameMessage";
            validateUsernameMessage.ReadOnly = true;
            validateUsernameMessage.Size = new System.Drawing.Size(278, 46);
            validateUsernameMessage.TabIndex = 46;
            validateUsernameMessage.TabStop = false;
            validateUsernameMessage.Text = "                                                 ";
            // 
            // altSpnInput
            // 
            altSpnInput.AcceptsReturn = true;
            altSpnInput.Location = new System.Drawing.Point(6, 419);
            altSpnInput.Multiline = true;
            altSpnInput.Name = "altSpnInput";
            altSpnInput.Size = new System.Drawing.Size(240, 96);
            altSpnInput.TabIndex = 11;
            altSpnInput.Tag = "altspns";
            altSpnInput.Leave += new System.EventHandler(validation_rules);
            // 
            // password2Input
            // 
            password2Input.Location = new System.Drawing.Point(255, 281);
            password2Input.Name = "password2Input";
            password2Input.PasswordChar = '*';
            password2Input.Size = new System.Drawing.Size(240, 22);
            password2Input.TabIndex = 6;
            password2Input.Tag = "password";
            password2Input.TextChanged += new System.EventHandler(validation_rules);
            password2Input.Leave += new System.EventHandler(validation_rules);
            // 
            // password1Input
            // 
            password1Input.Location = new System.Drawing.Point(6, 281);
            password1Input.Name = "password1Input";
            password1Input.PasswordChar = '*';
            password1Input.Size = new System.Drawing.Size(240, 22);
            password1Input.TabIndex = 5;
            password1Input.Tag = "password";
            password1Input.TextChanged += new System.EventHandler(validation_rules);
            password1Input.Leave += new System.EventHandler(validation_rules);
            // 
            // usernameInput
            // 
            usernameInput.Location = new System.Drawing.Point(9, 215);
            usernameInput.Name = "usernameInput";
            usernameInput.Size = new System.Drawing.Size(240, 22);
            usernameInput.TabIndex = 3;
            usernameInput.Tag = "user";
            usernameInput.Leave += new System.EventHandler(validation_rules);
            // 
            // dnPathInput
            // 
            dnPathInput.Location = new System.Drawing.Point(9, 167);
            dnPathInput.Name = "dnPathInput";
            dnPathInput.Size = new System.Drawing.Size(240, 22);
            dnPathInput.TabIndex = 2;
            dnPathInput.Tag = "dn";
            dnPathInput.Leave += new System.EventHandler(validation_rules);
            // 
            // realmInput
            // 
            realmInput.Location = new System.Drawing.Point(9, 118);
            realmInput.Name = "realmInput";
            realmInput.Size = new System.Drawing.Size(240, 22);
            realmInput.TabIndex = 1;
            realmInput.Tag = "realm";
            realmInput.Leave += new System.EventHandler(validation_rules);
            // 
            // spnInput
            // 
            spnInput.Location = new System.Drawing.Point(9, 69);
            spnInput.Name = "spnInput";
            spnInput.Size = new System.Drawing.Size(240, 22);
            spnInput.TabIndex = 0;
            spnInput.Tag = "spn";
            spnInput.Leave += new System.EventHandler(validation_rules);
            // 
            // enableSocksSpns
            // 
            enableSocksSpns.AutoSize = true;
            enableSocksSpns.Location = new System.Drawing.Point(6, 381);
            enableSocksSpns.Name = "enableSocksSpns";
            enableSocksSpns.Size = new System.Drawing.Size(232, 19);
            enableSocksSpns.TabIndex = 10;
            enableSocksSpns.Text = "Generate SPNs for SOCKS Proxy (RCMD)";
            enableSocksSpns.UseVisualStyleBackColor = true;
            // 
            // generatePasswd
            // 
            generatePasswd.AutoSize = true;
            generatePasswd.Location = new System.Drawing.Point(6, 257);
            generatePasswd.Name = "generatePasswd";
            generatePasswd.Size = new System.Drawing.Size(126, 19);
            generatePasswd.TabIndex = 4;
            generatePasswd.Text = "Generate Password";
            generatePasswd.UseVisualStyleBackColor = true;
            generatePasswd.CheckedChanged += new System.EventHandler(generateStrongPasswd_Changed);
            // 
            // enableAes
            // 
            enableAes.AutoSize = true;
            enableAes.Location = new System.Drawing.Point(6, 357);
            enableAes.Name = "enableAes";
            enableAes.Size = new System.Drawing.Size(128, 19);
            enableAes.TabIndex = 9;
            enableAes.Text = "Enable AES Support";
            enableAes.UseVisualStyleBackColor = true;
            // 
            // altSpnLabel
            // 
            altSpnLabel.AutoSize = true;
            altSpnLabel.Location = new System.Drawing.Point(3, 401);
            altSpnLabel.Name = "altSpnLabel";
            altSpnLabel.Size = new System.Drawing.Size(239, 15);
            altSpnLabel.TabIndex = 42;
            altSpnLabel.Text = "Service Principal Names (new line separated):";
            // 
            // passwordLabel
            // 
            passwordLabel.AutoSize = true;
            passwordLabel.Location = new System.Drawing.Point(3, 238);
            passwordLabel.Name = "passwordLabel";
            passwordLabel.Size = new System.Drawing.Size(144, 15);
            passwordLabel.TabIndex = 38;
            passwordLabel.Text = "Service Account Password:";
            // 
            // usernameHint
            // 
            usernameHint.AutoSize = true;
            usernameHint.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            usernameHint.Location = new System.Drawing.Point(255, 210);
            usernameHint.Name = "usernameHint";
            usernameHint.Size = new System.Drawing.Size(122, 15);
            usernameHint.TabIndex = 37;
            usernameHint.Text = "e.g. svc-mwg-kerberos";
            // 
            // usernameLabel
            // 
            usernameLabel.AutoSize = true;
            usernameLabel.Location = new System.Drawing.Point(6, 197);
            usernameLabel.Name = "usernameLabel";
            usernameLabel.Size = new System.Drawing.Size(146, 15);
            usernameLabel.TabIndex = 35;
            usernameLabel.Text = "Service Account Username:";
            // 
            // spnHint
            // 
            spnHint.AutoSize = true;
            spnHint.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            spnHint.Location = new System.Drawing.Point(255, 64);
            spnHint.Name = "spnHint";
            spnHint.Size = new System.Drawing.Size(163, 15);
            spnHint.TabIndex = 34;
            spnHint.Text = "e.g. mwg.corp.example";
            // 
            // realmHint
            // 
            realmHint.AutoSize = true;
            realmHint.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            realmHint.Location = new System.Drawing.Point(255, 113);
            realmHint.Name = "realmHint";
            realmHint.Size = new System.Drawing.Size(135, 15);
            realmHint.TabIndex = 33;
            realmHint.Text = "e.g. corp.example";
            // 
            // dnPathHint
            // 
            dnPathHint.AutoSize = true;
            dnPathHint.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            dnPathHint.Location = new System.Drawing.Point(255, 162);
            dnPathHint.Name = "dnPathHint";
            dnPathHint.Size = new System.Drawing.Size(359, 15);
            dnPathHint.TabIndex = 32;
            dnPathHint.Text = "e.g. CN=Managed Service Accounts,DC=corp,DC=example";
            // 
            // dnPathLabel
            // 
            dnPathLabel.AutoSize = true;
            dnPathLabel.Location = new System.Drawing.Point(6, 149);
            dnPathLabel.Name = "dnPathLabel";
            dnPathLabel.Size = new System.Drawing.Size(164, 15);
            dnPathLabel.TabIndex = 30;
            dnPathLabel.Text = "Path to create service account:";
            // 
            // realmLabel
            // 
            realmLabel.AutoSize = true;
            realmLabel.Location = new System.Drawing.Point(6, 100);
            realmLabel.Name = "realmLabel";
            realmLabel.Size = new System.Drawing.Size(92, 15);
            realmLabel.TabIndex = 2;
            realmLabel.Text = "Domain (Realm):";
            // 
            // spnLabel
            // 
            spnLabel.AutoSize = true;
            spnLabel.Location = new System.Drawing.Point(6, 50);
            spnLabel.Name = "spnLabel";
            spnLabel.Size = new System.Drawing.Size(157, 15);
            spnLabel.TabIndex = 0;
            spnLabel.Text = "Service Principal Name (SPN):";
            // 
            // passNeverExpires
            // 
            passNeverExpires.AutoSize = true;
            passNeverExpires.Location = new System.Drawing.Point(6, 333);
            passNeverExpires.Name = "passNeverExpires";
            passNeverExpires.Size = new System.Drawing.Size(148, 19);
            passNeverExpires.TabIndex = 8;
            passNeverExpires.Text = "Password never expires";
            passNeverExpires.UseVisualStyleBackColor = true;
            // 
            // noChangePassword
            // 
            noChangePassword.AutoSize = true;
            noChangePassword.Location = new System.Drawing.Point(6, 309);
            noChangePassword.Name = "noChangePassword";
            noChangePassword.Size = new System.Drawing.Size(181, 19);
            noChangePassword.TabIndex = 7;
            noChangePassword.Text = "User cannot change password";
            noChangePassword.UseVisualStyleBackColor = true;
            // 
            // generateButton
            // 
            generateButton.Location = new System.Drawing.Point(6, 526);
            generateButton.Name = "generateButton";
            generateButton.Size = new System.Drawing.Size(122, 27);
            generateButton.TabIndex = 12;
            generateButton.Text = "&Generate Syntax";
            generateButton.UseVisualStyleBackColor = true;
            generateButton.Click += new System.EventHandler(generateButton_Click);
            // 
            // welcomeTab
            // 
            welcomeTab.BackColor = System.Drawing.Color.White;
            welcomeTab.Controls.Add(switchToSettingsBtn);
            welcomeTab.Controls.Add(communityLinkMessage);
            welcomeTab.Controls.Add(welcomeExistingLabel);
            welcomeTab.Controls.Add(welcomeNewLabel);
            welcomeTab.Controls.Add(welcomeMainLabel);
            welcomeTab.Controls.Add(switchToMaintenanceTab);
            welcomeTab.Controls.Add(switchToCreationBtn);
            welcomeTab.Location = new System.Drawing.Point(4, 24);
            welcomeTab.Name = "welcomeTab";
            welcomeTab.Padding = new System.Windows.Forms.Padding(3);
            welcomeTab.Size = new System.Drawing.Size(666, 561);
            welcomeTab.TabIndex = 3;
            welcomeTab.Text = "Welcome";
            // 
            // switchToSettingsBtn
            // 
            switchToSettingsBtn.Font = new System.Drawing.Font("Open Sans", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            switchToSettingsBtn.Location = new System.Drawing.Point(593, 9);
            switchToSettingsBtn.Name = "switchToSettingsBtn";
            switchToSettingsBtn.Size = new System.Drawing.Size(65, 25);
            switchToSettingsBtn.TabIndex = 10;
            switchToSettingsBtn.Text = "Settings";
            switchToSettingsBtn.UseVisualStyleBackColor = true;
            switchToSettingsBtn.Click += new System.EventHandler(switchToSettingsBtn_Click);
            // 
            // communityLinkMessage
            // 
            communityLinkMessage.BackColor = System.Drawing.Color.White;
            communityLinkMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            communityLinkMessage.Location = new System.Drawing.Point(4, 525);
            communityLinkMessage.Name = "communityLinkMessage";
            communityLinkMessage.ReadOnly = true;
            communityLinkMessage.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            communityLinkMessage.Size = new System.Drawing.Size(395, 33);
            communityLinkMessage.TabIndex = 9;
            communityLinkMessage.TabStop = false;
            communityLinkMessage.Text = "Community Homepage: https://community.example/docs/DOC-10134\nIf you have any ideas, let us know by leaving a comment.";
            communityLinkMessage.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(generic_LinkClicked);
            // 
            // welcomeExistingLabel
            // 
            welcomeExistingLabel.AutoSize = true;
            welcomeExistingLabel.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            welcomeExistingLabel.Location = new System.Drawing.Point(204, 395);
            welcomeExistingLabel.Name = "welcomeExistingLabel";
            welcomeExistingLabel.Size = new System.Drawing.Size(236, 18);
            welcomeExistingLabel.TabIndex = 8;
            welcomeExistingLabel.Text = "If Kerberos is already setup, start here.";
            // 
            // welcomeNewLabel
            // 
            welcomeNewLabel.AutoSize = true;
            welcomeNewLabel.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            welcomeNewLabel.Location = new System.Drawing.Point(150, 222);
            welcomeNewLabel.Name = "welcomeNewLabel";
            welcomeNewLabel.Size = new System.Drawing.Size(344, 18);
            welcomeNewLabel.TabIndex = 7;
            welcomeNewLabel.Text = "If you're setting up Kerberos for the first time, start here.";
            // 
            // welcomeMainLabel
            // 
            welcomeMainLabel.AutoSize = true;
            welcomeMainLabel.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            welcomeMainLabel.Location = new System.Drawing.Point(32, 50);
            welcomeMainLabel.Name = "welcomeMainLabel";
            welcomeMainLabel.Size = new System.Drawing.Size(580, 44);
            welcomeMainLabel.TabIndex = 5;
            welcomeMainLabel.Text = "Welcome to the ZenleRen Three Headed Dog, a tool to help you\r\nand your organization manage the ZenleRen Web Gateway Kerberos account.";
            welcomeMainLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // switchToMaintenanceTab
            // 
            switchToMaintenanceTab.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            switchToMaintenanceTab.Location = new System.Drawing.Point(223, 324);
            switchToMaintenanceTab.Name = "switchToMaintenanceTab";
            switchToMaintenanceTab.Size = new System.Drawing.Size(199, 68);
            switchToMaintenanceTab.TabIndex = 1;
            switchToMaintenanceTab.Text = "Let's Troubleshoot Kerberos";
            switchToMaintenanceTab.UseVisualStyleBackColor = true;
            switchToMaintenanceTab.Click += new System.EventHandler(switchToMaintenanceTab_Click);
            // 
            // switchToCreationBtn
            // 
            switchToCreationBtn.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            switchToCreationBtn.Location = new System.Drawing.Point(223, 151);
            switchToCreationBtn.Name = "switchToCreationBtn";
            switchToCreationBtn.Size = new System.Drawing.Size(199, 68);
            switchToCreationBtn.TabIndex = 0;
            switchToCreationBtn.Text = "Let's Configure Kerberos";
            switchToCreationBtn.UseVisualStyleBackColor = true;
            switchToCreationBtn.Click += new System.EventHandler(switchToCreationBtn_Click);
            // 
            // formTabs
            // 
            formTabs.Controls.Add(welcomeTab);
            formTabs.Controls.Add(creationTab);
            formTabs.Controls.Add(maintenanceTab);
            formTabs.Controls.Add(keytabTab);
            formTabs.Controls.Add(groupExportTab);
            formTabs.Controls.Add(settingsTab);
            formTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            formTabs.Location = new System.Drawing.Point(0, 24);
            formTabs.Name = "formTabs";
            formTabs.SelectedIndex = 0;
            formTabs.Size = new System.Drawing.Size(674, 589);
            formTabs.TabIndex = 0;
            // 
            // keytabTab
            // 
            keytabTab.Controls.Add(ktutilTable);
            keytabTab.Location = new System.Drawing.Point(4, 24);
            keytabTab.Name = "keytabTab";
            keytabTab.Padding = new System.Windows.Forms.Padding(3);
            keytabTab.Size = new System.Drawing.Size(666, 561);
            keytabTab.TabIndex = 6;
            keytabTab.Text = "Keytab Viewer";
            keytabTab.UseVisualStyleBackColor = true;
            // 
            // ktutilTable
            // 
            ktutilTable.ColumnCount = 1;
            ktutilTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            ktutilTable.Controls.Add(groupBox1, 0, 0);
            ktutilTable.Controls.Add(panel2, 0, 2);
            ktutilTable.Dock = System.Windows.Forms.DockStyle.Fill;
            ktutilTable.Location = new System.Drawing.Point(3, 3);
            ktutilTable.Name = "ktutilTable";
            ktutilTable.RowCount = 3;
            ktutilTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            ktutilTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            ktutilTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            ktutilTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            ktutilTable.Size = new System.Drawing.Size(660, 555);
            ktutilTable.TabIndex = 5;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(keytabFilename);
            groupBox1.Controls.Add(javaCheckLabel);
            groupBox1.Controls.Add(keytabBrowseButton);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox1.Location = new System.Drawing.Point(3, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(654, 69);
            groupBox1.TabIndex = 6;
            groupBox1.TabStop = false;
            groupBox1.Text = "Process Keytab ";
            // 
            // keytabFilename
            // 
            keytabFilename.AutoSize = true;
            keytabFilename.Location = new System.Drawing.Point(133, 32);
            keytabFilename.Name = "keytabFilename";
            keytabFilename.Size = new System.Drawing.Size(92, 15);
            keytabFilename.TabIndex = 4;
            keytabFilename.Text = "Open a keytab...";
            // 
            // javaCheckLabel
            // 
            javaCheckLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            javaCheckLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            javaCheckLabel.Location = new System.Drawing.Point(392, 9);
            javaCheckLabel.Name = "javaCheckLabel";
            javaCheckLabel.Size = new System.Drawing.Size(257, 43);
            javaCheckLabel.TabIndex = 2;
            javaCheckLabel.Text = "Java Detection Message";
            javaCheckLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // keytabBrowseButton
            // 
            keytabBrowseButton.AutoSize = true;
            keytabBrowseButton.Location = new System.Drawing.Point(6, 27);
            keytabBrowseButton.Name = "keytabBrowseButton";
            keytabBrowseButton.Size = new System.Drawing.Size(121, 25);
            keytabBrowseButton.TabIndex = 0;
            keytabBrowseButton.Text = "Browse for Keytab...";
            keytabBrowseButton.UseVisualStyleBackColor = true;
            keytabBrowseButton.Click += new System.EventHandler(keytabBrowseButton_Click);
            // 
            // panel2
            // 
            panel2.Controls.Add(keytabTabs);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(3, 83);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(654, 469);
            panel2.TabIndex = 7;
            // 
            // keytabTabs
            // 
            keytabTabs.Controls.Add(klistTab);
            keytabTabs.Controls.Add(ktutilTab);
            keytabTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            keytabTabs.Location = new System.Drawing.Point(0, 0);
            keytabTabs.Name = "keytabTabs";
            keytabTabs.SelectedIndex = 0;
            keytabTabs.Size = new System.Drawing.Size(654, 469);
            keytabTabs.TabIndex = 0;
            // 
            // klistTab
            // 
            klistTab.Controls.Add(klistResults);
            klistTab.Location = new System.Drawing.Point(4, 24);
            klistTab.Name = "klistTab";
            klistTab.Padding = new System.Windows.Forms.Padding(3);
            klistTab.Size = new System.Drawing.Size(646, 441);
            klistTab.TabIndex = 0;
            klistTab.Text = "Klist Results";
            klistTab.UseVisualStyleBackColor = true;
            // 
            // klistResults
            // 
            klistResults.BackColor = System.Drawing.Color.Black;
            klistResults.BorderStyle = System.Windows.Forms.BorderStyle.None;
            klistResults.Dock = System.Windows.Forms.DockStyle.Fill;
            klistResults.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            klistResults.ForeColor = System.Drawing.Color.White;
            klistResults.Location = new System.Drawing.Point(3, 3);
            klistResults.Name = "klistResults";
            klistResults.ReadOnly = true;
            klistResults.Size = new System.Drawing.Size(640, 435);
            klistResults.TabIndex = 2;
            klistResults.Text = "";
            klistResults.WordWrap = false;
            // 
            // ktutilTab
            // 
            ktutilTab.Controls.Add(tableLayoutPanel2);
            ktutilTab.Location = new System.Drawing.Point(4, 24);
            ktutilTab.Name = "ktutilTab";
            ktutilTab.Padding = new System.Windows.Forms.Padding(3);
            ktutilTab.Size = new System.Drawing.Size(646, 441);
            ktutilTab.TabIndex = 1;
            ktutilTab.Text = "Ktutil Commands";
            ktutilTab.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(panel3, 0, 0);
            tableLayoutPanel2.Controls.Add(ktutilResults, 0, 1);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Enabled = false;
            tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new System.Drawing.Size(640, 435);
            tableLayoutPanel2.TabIndex = 10;
            // 
            // panel3
            // 
            panel3.Controls.Add(ktutilSpnsDropdown);
            panel3.Controls.Add(label1);
            panel3.Controls.Add(ktutilServiceTypeDropdown);
            panel3.Controls.Add(ktutilSpn);
            panel3.Controls.Add(ktutilAdd);
            panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            panel3.Location = new System.Drawing.Point(3, 3);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(634, 74);
            panel3.TabIndex = 0;
            // 
            // ktutilSpnsDropdown
            // 
            ktutilSpnsDropdown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ktutilSpnsDropdown.FormattingEnabled = true;
            ktutilSpnsDropdown.Location = new System.Drawing.Point(6, 18);
            ktutilSpnsDropdown.Name = "ktutilSpnsDropdown";
            ktutilSpnsDropdown.Size = new System.Drawing.Size(625, 23);
            ktutilSpnsDropdown.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(137, 15);
            label1.TabIndex = 2;
            label1.Text = "Add new SPN based on...";
            // 
            // ktutilServiceTypeDropdown
            // 
            ktutilServiceTypeDropdown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ktutilServiceTypeDropdown.FormattingEnabled = true;
            ktutilServiceTypeDropdown.Items.AddRange(new object[] { "HTTP", "RCMD" });
            ktutilServiceTypeDropdown.Location = new System.Drawing.Point(6, 47);
            ktutilServiceTypeDropdown.Name = "ktutilServiceTypeDropdown";
            ktutilServiceTypeDropdown.Size = new System.Drawing.Size(85, 23);
            ktutilServiceTypeDropdown.TabIndex = 1;
            // 
            // ktutilSpn
            // 
            ktutilSpn.Location = new System.Drawing.Point(97, 47);
            ktutilSpn.Name = "ktutilSpn";
            ktutilSpn.Size = new System.Drawing.Size(453, 22);
            ktutilSpn.TabIndex = 2;
            ktutilSpn.Text = "test.corp.example";
            // 
            // ktutilAdd
            // 
            ktutilAdd.Location = new System.Drawing.Point(556, 47);
            ktutilAdd.Name = "ktutilAdd";
            ktutilAdd.Size = new System.Drawing.Size(75, 23);
            ktutilAdd.TabIndex = 3;
            ktutilAdd.Text = "Add SPN";
            ktutilAdd.UseVisualStyleBackColor = true;
            ktutilAdd.Click += new System.EventHandler(ktutilAdd_Click);
            // 
            // ktutilResults
            // 
            ktutilResults.BackColor = System.Drawing.Color.Black;
            ktutilResults.BorderStyle = System.Windows.Forms.BorderStyle.None;
            ktutilResults.Dock = System.Windows.Forms.DockStyle.Fill;
            ktutilResults.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ktutilResults.ForeColor = System.Drawing.Color.White;
            ktutilResults.Location = new System.Drawing.Point(3, 83);
            ktutilResults.Name = "ktutilResults";
            ktutilResults.Size = new System.Drawing.Size(634, 349);
            ktutilResults.TabIndex = 0;
            ktutilResults.Text = "";
            ktutilResults.WordWrap = false;
            // 
            // groupExportTab
            // 
            groupExportTab.Controls.Add(panel4);
            groupExportTab.Location = new System.Drawing.Point(4, 24);
            groupExportTab.Name = "groupExportTab";
            groupExportTab.Padding = new System.Windows.Forms.Padding(3);
            groupExportTab.Size = new System.Drawing.Size(666, 561);
            groupExportTab.TabIndex = 7;
            groupExportTab.Text = "Groups Export";
            groupExportTab.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            panel4.Controls.Add(label13);
            panel4.Controls.Add(label14);
            panel4.Controls.Add(uploadToMwgMessage);
            panel4.Controls.Add(restApiXmlOutput);
            panel4.Controls.Add(label11);
            panel4.Controls.Add(label10);
            panel4.Controls.Add(pictureBox2);
            panel4.Controls.Add(label9);
            panel4.Controls.Add(groupList);
            panel4.Controls.Add(groupsXmlOutput);
            panel4.Controls.Add(validateDomainStatus3);
            panel4.Controls.Add(groupsUpload);
            panel4.Controls.Add(groupsExportButton);
            panel4.Controls.Add(label4);
            panel4.Controls.Add(groupsFilterLabel);
            panel4.Controls.Add(textBox1);
            panel4.Controls.Add(getGroupsButton);
            panel4.Controls.Add(groupsFilterInput);
            panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            panel4.Location = new System.Drawing.Point(3, 3);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(660, 555);
            panel4.TabIndex = 0;
            // 
            // label13
            // 
            label13.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            label13.Location = new System.Drawing.Point(525, 381);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(130, 15);
            label13.TabIndex = 63;
            label13.Text = "e.g. Internet|Domain";
            // 
            // label14
            // 
            label14.Location = new System.Drawing.Point(472, 365);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(183, 31);
            label14.TabIndex = 64;
            label14.Text = "Use \"|\" as delimiter for multiple groups.";
            // 
            // uploadToMwgMessage
            // 
            uploadToMwgMessage.BackColor = System.Drawing.Color.White;
            uploadToMwgMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            uploadToMwgMessage.Location = new System.Drawing.Point(470, 443);
            uploadToMwgMessage.Name = "uploadToMwgMessage";
            uploadToMwgMessage.ReadOnly = true;
            uploadToMwgMessage.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            uploadToMwgMessage.Size = new System.Drawing.Size(158, 23);
            uploadToMwgMessage.TabIndex = 62;
            uploadToMwgMessage.TabStop = false;
            uploadToMwgMessage.Text = "                                                 ";
            // 
            // restApiXmlOutput
            // 
            restApiXmlOutput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            restApiXmlOutput.Location = new System.Drawing.Point(597, 493);
            restApiXmlOutput.Name = "restApiXmlOutput";
            restApiXmlOutput.ReadOnly = true;
            restApiXmlOutput.Size = new System.Drawing.Size(51, 44);
            restApiXmlOutput.TabIndex = 61;
            restApiXmlOutput.Text = "";
            restApiXmlOutput.Visible = false;
            restApiXmlOutput.WordWrap = false;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new System.Drawing.Font("Open Sans Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label11.Location = new System.Drawing.Point(10, 184);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(59, 18);
            label11.TabIndex = 60;
            label11.Text = "Purpose";
            // 
            // label10
            // 
            label10.Location = new System.Drawing.Point(15, 202);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(633, 125);
            label10.TabIndex = 59;
            label10.Text = resources.GetString("label10.Text");
            // 
            // pictureBox2
            // 
            pictureBox2.Image = (System.Drawing.Image)global::ThreeHeadedDog.Properties.Resources.KerberosTicketRed;
            pictureBox2.Location = new System.Drawing.Point(230, 48);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new System.Drawing.Size(200, 150);
            pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox2.TabIndex = 58;
            pictureBox2.TabStop = false;
            // 
            // label9
            // 
            label9.Font = new System.Drawing.Font("Open Sans Semibold", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label9.Location = new System.Drawing.Point(0, 20);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(660, 32);
            label9.TabIndex = 56;
            label9.Text = "This is optional if Web Gateway has a directory connection (Windows Domain Membership/WDM or LDAP).";
            label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // groupList
            // 
            groupList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            groupList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            groupList.Location = new System.Drawing.Point(18, 416);
            groupList.Name = "groupList";
            groupList.ReadOnly = true;
            groupList.Size = new System.Drawing.Size(333, 134);
            groupList.TabIndex = 1;
            groupList.Text = "";
            groupList.WordWrap = false;
            // 
            // groupsXmlOutput
            // 
            groupsXmlOutput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            groupsXmlOutput.Location = new System.Drawing.Point(528, 493);
            groupsXmlOutput.Name = "groupsXmlOutput";
            groupsXmlOutput.ReadOnly = true;
            groupsXmlOutput.Size = new System.Drawing.Size(63, 44);
            groupsXmlOutput.TabIndex = 0;
            groupsXmlOutput.Text = "";
            groupsXmlOutput.Visible = false;
            groupsXmlOutput.WordWrap = false;
            // 
            // validateDomainStatus3
            // 
            validateDomainStatus3.BackColor = System.Drawing.Color.White;
            validateDomainStatus3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            validateDomainStatus3.Location = new System.Drawing.Point(502, 0);
            validateDomainStatus3.Name = "validateDomainStatus3";
            validateDomainStatus3.ReadOnly = true;
            validateDomainStatus3.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            validateDomainStatus3.Size = new System.Drawing.Size(158, 28);
            validateDomainStatus3.TabIndex = 55;
            validateDomainStatus3.TabStop = false;
            validateDomainStatus3.Text = "                                                 ";
            // 
            // groupsUpload
            // 
            groupsUpload.Enabled = false;
            groupsUpload.Location = new System.Drawing.Point(357, 443);
            groupsUpload.Name = "groupsUpload";
            groupsUpload.Size = new System.Drawing.Size(111, 23);
            groupsUpload.TabIndex = 8;
            groupsUpload.Text = "Upload to MWG";
            groupsUpload.UseVisualStyleBackColor = true;
            groupsUpload.Click += new System.EventHandler(groupsUpload_Click);
            // 
            // groupsExportButton
            // 
            groupsExportButton.Enabled = false;
            groupsExportButton.Location = new System.Drawing.Point(357, 414);
            groupsExportButton.Name = "groupsExportButton";
            groupsExportButton.Size = new System.Drawing.Size(111, 23);
            groupsExportButton.TabIndex = 2;
            groupsExportButton.Text = "Export to Lists File";
            groupsExportButton.UseVisualStyleBackColor = true;
            groupsExportButton.Click += new System.EventHandler(groupsExportButton_Click);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(11, 396);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(48, 15);
            label4.TabIndex = 7;
            label4.Text = "Groups:";
            // 
            // groupsFilterLabel
            // 
            groupsFilterLabel.AutoSize = true;
            groupsFilterLabel.Location = new System.Drawing.Point(11, 348);
            groupsFilterLabel.Name = "groupsFilterLabel";
            groupsFilterLabel.Size = new System.Drawing.Size(234, 15);
            groupsFilterLabel.TabIndex = 5;
            groupsFilterLabel.Text = "Search for Internet Filtering Related Groups:";
            groupsFilterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox1
            // 
            textBox1.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox1.Location = new System.Drawing.Point(488, 65);
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.Size = new System.Drawing.Size(140, 59);
            textBox1.TabIndex = 0;
            textBox1.Text = resources.GetString("textBox1.Text");
            textBox1.Visible = false;
            textBox1.WordWrap = false;
            // 
            // getGroupsButton
            // 
            getGroupsButton.Location = new System.Drawing.Point(357, 365);
            getGroupsButton.Name = "getGroupsButton";
            getGroupsButton.Size = new System.Drawing.Size(111, 23);
            getGroupsButton.TabIndex = 1;
            getGroupsButton.Text = "Search Groups";
            getGroupsButton.UseVisualStyleBackColor = true;
            getGroupsButton.Click += new System.EventHandler(GetGroups_Click);
            // 
            // groupsFilterInput
            // 
            groupsFilterInput.Location = new System.Drawing.Point(18, 365);
            groupsFilterInput.Name = "groupsFilterInput";
            groupsFilterInput.Size = new System.Drawing.Size(333, 22);
            groupsFilterInput.TabIndex = 0;
            groupsFilterInput.Text = "Internet|Web Filter";
            // 
            // feedbackButton
            // 
            feedbackButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            feedbackButton.Cursor = System.Windows.Forms.Cursors.Hand;
            feedbackButton.Image = global::ThreeHeadedDog.Properties.Resources.feedback2;
            feedbackButton.Location = new System.Drawing.Point(637, 0);
            feedbackButton.Name = "feedbackButton";
            feedbackButton.Size = new System.Drawing.Size(33, 34);
            feedbackButton.TabIndex = 6;
            feedbackButton.TabStop = false;
            feedbackButton.Click += new System.EventHandler(FeedbackButton_Clicked);
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "openFileDialog1";
            // 
            // debugLabel
            // 
            debugLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            debugLabel.BackColor = System.Drawing.SystemColors.MenuBar;
            debugLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            debugLabel.Font = new System.Drawing.Font("Open Sans Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            debugLabel.ForeColor = System.Drawing.Color.FromArgb(192, 24, 24);
            debugLabel.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            debugLabel.Location = new System.Drawing.Point(206, 1);
            debugLabel.Name = "debugLabel";
            debugLabel.Size = new System.Drawing.Size(231, 20);
            debugLabel.TabIndex = 7;
            debugLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ThreeHeadedDog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(674, 613);
            Controls.Add(debugLabel);
            Controls.Add(feedbackButton);
            Controls.Add(thdVersionLabel);
            Controls.Add(formTabs);
            Controls.Add(menuStrip1);
            Font = new System.Drawing.Font("Open Sans", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MainMenuStrip = menuStrip1;
            Name = "ThreeHeadedDog";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "ZenleRen Three Headed Dog";
            Load += new System.EventHandler(ThreeHeadedDog_Load);
            Shown += new System.EventHandler(Thd_Shown);
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            settingsTab.ResumeLayout(false);
            settingsTab.PerformLayout();
            useBasicAuthGroup.ResumeLayout(false);
            useBasicAuthGroup.PerformLayout();
            proxySettingsGroup.ResumeLayout(false);
            proxySettingsGroup.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            settingsGroupIntegratedAuth.ResumeLayout(false);
            settingsGroupIntegratedAuth.PerformLayout();
            settingsGroupCustomSettings.ResumeLayout(false);
            settingsGroupCustomSettings.PerformLayout();
            maintenanceTab.ResumeLayout(false);
            maintenanceTab.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            creationTab.ResumeLayout(false);
            creationTab.PerformLayout();
            welcomeTab.ResumeLayout(false);
            welcomeTab.PerformLayout();
            formTabs.ResumeLayout(false);
            keytabTab.ResumeLayout(false);
            ktutilTable.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            panel2.ResumeLayout(false);
            keytabTabs.ResumeLayout(false);
            klistTab.ResumeLayout(false);
            ktutilTab.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            groupExportTab.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)feedbackButton).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
