/*
 * Feeds hand-built klist-style text into the form's processKeytabResults through Call, then checks
 * the ktutil commands in ktutilResults, the principal dropdown and the entries that the
 * ktutilAdd_Click handler appends. Klist builds that text from "principal kvno keytype key"
 * strings, and Ktutil normalises line endings so expectations can be written with \r\n. Process
 * loads three keys, two of them for one principal with the same KVNO, and most tests start from
 * that load. The Java test changes JAVA_HOME for the whole process and puts it back in finally.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ThreeHeadedDog.Tests
{
    // The Keytab Viewer: Java detection, klist output to ktutil commands, and new SPNs from them
    public class KeytabTests
    {
        /// <summary>
        /// These fixed lines come before the add_entry lines, and each full expected output ends
        /// with wkt /root/new.keytab and q.
        /// </summary>
        const string Header = "# The following are ktutil commands based on the processed Keytab.\r\n"
            + "# These commands will be useful if you need to modify the keytab.\r\n"
            + "# These commands must be run from a Linux server w/ktutil (like MWG).\r\n"
            + "\r\n"
            + "ktutil\r\n";

        /// <summary>
        /// Each entry is split on single spaces, so no part may contain one. For example, "HTTP/x@R
        /// 3 23 ab" becomes "[1] Service principal: HTTP/x@R" followed by lines for KVNO 3, Key
        /// type 23 and Key 0xab, and a fixed time stamp line.
        /// </summary>
        static string Klist(params string[] entries)
        {
            string klist = "Key tab: FILE:C:\\keytabs\\mwg.corp.example.keytab, " + entries.Length + " entries found.\r\n\r\n";
            for (int i = 0; i < entries.Length; i++)
            {
                string[] entry = entries[i].Split(' ');
                klist += "[" + (i + 1) + "] Service principal: " + entry[0] + "\r\n"
                    + "\t KVNO: " + entry[1] + "\r\n"
                    + "\t Key type: " + entry[2] + "\r\n"
                    + "\t Key: 0x" + entry[3] + "\r\n"
                    + "\t Time stamp: Jan 05, 2026 09:30:00\r\n";
            }
            return klist;
        }

        static string Ktutil(ThreeHeadedDog form)
        {
            // Turning \r\n into \n first and then every \n into \r\n gives \r\n throughout,
            // without doubling the carriage returns the control may already hold.
            return form.Get<RichTextBox>("ktutilResults").Text.Replace("\r\n", "\n").Replace("\n", "\r\n");
        }

        static void Process(ThreeHeadedDog form)
        {
            // Two keys are loaded under HTTP/mwg with version 3, and one key under HTTP/proxy with
            // version 2.
            form.Call("processKeytabResults", Klist(
                "HTTP/mwg.corp.example@CORP.EXAMPLE 3 23 8846f7eaee8fb117ad06bdd830b7586c",
                "HTTP/mwg.corp.example@CORP.EXAMPLE 3 18 7d3f5a0e9b1c2d4e6f8a0b1c2d3e4f5a6b7c8d9e0f1a2b3c4d5e6f7a8b9c0d1e",
                "HTTP/proxy.corp.example@CORP.EXAMPLE 2 17 00112233445566778899aabbccddeeff"));
        }

        [Fact]
        public void JavaIsFoundThroughJavaHome()
        {
            string javaHome = Environment.GetEnvironmentVariable("JAVA_HOME");
            try
            {
                Environment.SetEnvironmentVariable("JAVA_HOME", "/usr/lib/jvm/default-java");
                // Each JAVA_HOME setting gets its own Ui.Run, and the assertions read the form
                // without pressing anything.
                Ui.Run(form =>
                {
                    Assert.Equal("Java Found!", form.Get<Label>("javaCheckLabel").Text);
                    Assert.True(form.Get<Button>("keytabBrowseButton").Enabled);
                });

                // Setting the variable to null removes it from the process environment.
                Environment.SetEnvironmentVariable("JAVA_HOME", null);
                Ui.Run(form =>
                {
                    Assert.StartsWith("Java was not found", form.Get<Label>("javaCheckLabel").Text);
                    Assert.False(form.Get<Button>("keytabBrowseButton").Enabled);
                    Assert.False(form.Get<RichTextBox>("klistResults").Visible);
                });
            }
            finally
            {
                // The finally block restores the old value even when an assertion fails, so later
                // tests see the original environment.
                Environment.SetEnvironmentVariable("JAVA_HOME", javaHome);
            }
        }

        [Fact]
        public void KlistOutputGivesKtutilCommandsAndThePrincipals()
        {
            Ui.Run(form =>
            {
                Process(form);

                // Key types 23, 18 and 17 are expected as RC4-HMAC, AES256-CTS and AES128-CTS,
                // each key in hex on the line after its add_entry.
                Assert.Equal(Header
                    + "add_entry -key -p HTTP/mwg.corp.example@CORP.EXAMPLE -k 3 -e RC4-HMAC\r\n8846f7eaee8fb117ad06bdd830b7586c\r\n"
                    + "add_entry -key -p HTTP/mwg.corp.example@CORP.EXAMPLE -k 3 -e AES256-CTS\r\n7d3f5a0e9b1c2d4e6f8a0b1c2d3e4f5a6b7c8d9e0f1a2b3c4d5e6f7a8b9c0d1e\r\n"
                    + "add_entry -key -p HTTP/proxy.corp.example@CORP.EXAMPLE -k 2 -e AES128-CTS\r\n00112233445566778899aabbccddeeff\r\n"
                    + "wkt /root/new.keytab\r\nq\r\n", Ktutil(form));

                var principals = form.Get<ComboBox>("ktutilSpnsDropdown");
                // There is one item per distinct principal and version, so the two HTTP/mwg keys
                // share a single item, and the first item is selected.
                Assert.Equal(new object[] { "HTTP/mwg.corp.example@CORP.EXAMPLE: Version 3", "HTTP/proxy.corp.example@CORP.EXAMPLE: Version 2" }, principals.Items.Cast<object>());
                Assert.Equal(0, principals.SelectedIndex);

                // A keytab with no principal, loaded next, leaves nothing to copy
                form.Get<TableLayoutPanel>("tableLayoutPanel2").Enabled = true;
                form.Call("processKeytabResults", Klist());
                // Loading a second keytab clears the items left from the first one.
                Assert.Empty(principals.Items);
                Assert.False(form.Get<TableLayoutPanel>("tableLayoutPanel2").Enabled);
            });
        }

        [Fact]
        public void KeyTypesWithoutAShortNameOrUnknownKeepTheirMarks()
        {
            Ui.Run(form =>
            {
                form.Call("processKeytabResults", Klist(
                    "HTTP/a.corp.example@CORP.EXAMPLE 1 1 01", "HTTP/b.corp.example@CORP.EXAMPLE 1 2 02",
                    "HTTP/c.corp.example@CORP.EXAMPLE 1 24 03", "HTTP/d.corp.example@CORP.EXAMPLE 1 99 04"));

                string ktutil = Ktutil(form);
                Assert.Contains("a.corp.example@CORP.EXAMPLE -k 1 -e DES-CBC-CRC\r\n01\r\n", ktutil);
                Assert.Contains("b.corp.example@CORP.EXAMPLE -k 1 -e des-\u00ADcbc-\u00ADmd4\r\n02\r\n", ktutil);
                Assert.Contains("c.corp.example@CORP.EXAMPLE -k 1 -e rc4\u00AD-hmac-exp\r\n03\r\n", ktutil);
                Assert.Contains("d.corp.example@CORP.EXAMPLE -k 1 -e NOTFOUND-99\r\n04\r\n", ktutil);
            });
        }

        [Fact]
        public void AddSpnCopiesTheChosenPrincipalsKeys()
        {
            Ui.Run(form =>
            {
                Process(form);
                form.Get<TextBox>("ktutilSpn").Text = "vip.corp.example";
                // RCMD replaces the service part of the new principal, while the realm stays
                // CORP.EXAMPLE.
                form.Get<ComboBox>("ktutilServiceTypeDropdown").SelectedItem = "RCMD";

                // The dropdown is still at index 0 (HTTP/mwg, version 3), so both of its keys are
                // copied under RCMD/vip with the same KVNO and types. The copies go after the
                // original entries and before wkt.
                form.Call("ktutilAdd_Click", form.Get<Button>("ktutilAdd"), EventArgs.Empty);

                Assert.Equal(Header
                    + "add_entry -key -p HTTP/mwg.corp.example@CORP.EXAMPLE -k 3 -e RC4-HMAC\r\n8846f7eaee8fb117ad06bdd830b7586c\r\n"
                    + "add_entry -key -p HTTP/mwg.corp.example@CORP.EXAMPLE -k 3 -e AES256-CTS\r\n7d3f5a0e9b1c2d4e6f8a0b1c2d3e4f5a6b7c8d9e0f1a2b3c4d5e6f7a8b9c0d1e\r\n"
                    + "add_entry -key -p HTTP/proxy.corp.example@CORP.EXAMPLE -k 2 -e AES128-CTS\r\n00112233445566778899aabbccddeeff\r\n"
                    + "add_entry -key -p RCMD/vip.corp.example@CORP.EXAMPLE -k 3 -e RC4-HMAC\r\n8846f7eaee8fb117ad06bdd830b7586c\r\n"
                    + "add_entry -key -p RCMD/vip.corp.example@CORP.EXAMPLE -k 3 -e AES256-CTS\r\n7d3f5a0e9b1c2d4e6f8a0b1c2d3e4f5a6b7c8d9e0f1a2b3c4d5e6f7a8b9c0d1e\r\n"
                    + "wkt /root/new.keytab\r\nq\r\n", Ktutil(form));
            });
        }

        [Fact]
        public void AddSpnWithNoServiceKeepsTheServiceAndWithNoSpnAsksForOne()
        {
            Ui.Run(form =>
            {
                Process(form);
                // Index 1 is HTTP/proxy at version 2, and with no service chosen the HTTP service
                // of that principal is kept.
                form.Get<ComboBox>("ktutilSpnsDropdown").SelectedIndex = 1;
                form.Get<TextBox>("ktutilSpn").Text = "web.corp.example";

                form.Call("ktutilAdd_Click", form.Get<Button>("ktutilAdd"), EventArgs.Empty);
                Assert.EndsWith("add_entry -key -p HTTP/web.corp.example@CORP.EXAMPLE -k 2 -e AES128-CTS\r\n00112233445566778899aabbccddeeff\r\nwkt /root/new.keytab\r\nq\r\n", Ktutil(form));

                // A snapshot taken before the empty-SPN attempt, so the test can show that the
                // attempt changes nothing.
                string before = Ktutil(form);
                form.Get<TextBox>("ktutilSpn").Text = "";
                // The empty caption makes the expected string start with \n.
                Assert.Equal("\nMust type an SPN", Ui.Dialogs(() => form.Call("ktutilAdd_Click", form.Get<Button>("ktutilAdd"), EventArgs.Empty)).Single());
                Assert.Equal(before, Ktutil(form));
            });
        }
    }
}
