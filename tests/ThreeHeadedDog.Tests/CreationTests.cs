/*
 * Drives the Creation tab of a ThreeHeadedDog form inside Ui.Run by setting text boxes and check
 * boxes by control name, then reading back either the generated syntax dialog or the validation
 * message boxes. Fill and Generate share one fixed set of form values, so the syntax tests can
 * compare against exact command strings. Check sets a field and then calls the form's
 * validation_rules handler through Call. Tests that must not depend on directory lookups tick
 * settingsDisableValidation first. The lookup tests leave it unticked and rely on the directory
 * holding some of the names they try, and the last test runs inside Stubs.WithoutDirectory to
 * reach the unreachable case.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace ThreeHeadedDog.Tests
{
    // The Creation tab: the generated commands, the password and the checks against the directory
    public class CreationTests
    {
        /// <summary>
        /// Sets every field that Generate reads. Both password boxes get the same text so that the
        /// match rule passes. The assertions below depend on these exact values: for example, CN
        /// "Proxy Kerberos Account" becomes GivenName 'Proxy' and Surname 'Kerberos Account'.
        /// </summary>
        static void Fill(ThreeHeadedDog form)
        {
            form.Get<TextBox>("cnInput").Text = "Proxy Kerberos Account";
            form.Get<TextBox>("usernameInput").Text = "svc-proxy";
            form.Get<TextBox>("password1Input").Text = form.Get<TextBox>("password2Input").Text = "Secret123";
            form.Get<TextBox>("realmInput").Text = "CORP.EXAMPLE";
            form.Get<TextBox>("spnInput").Text = "mwg.corp.example";
            form.Get<TextBox>("dnPathInput").Text = "CN=Managed Service Accounts,DC=corp,DC=example";
        }

        /// <summary>
        /// Presses generateButton and returns the text from Ui.Dialogs, and Single fails the test
        /// unless exactly one text came back.
        /// </summary>
        static string Generate(ThreeHeadedDog form)
        {
            return Ui.Dialogs(() => form.Press("generateButton")).Single();
        }

        [Fact]
        public void GenerateSyntaxShowsTheCommandsForTheForm()
        {
            Ui.Run(form =>
            {
                // With validation ticked the form does not look names up in the directory, as the
                // username test below shows with its could-not-check message.
                form.Get<CheckBox>("settingsDisableValidation").Checked = true;
                Fill(form);
                // The two hosts are on separate lines. The loop below expects setspn -Q and -A for
                // five SPNs: RCMD for the primary name, and both HTTP and RCMD for each alternate
                // host.
                form.Get<TextBox>("altSpnInput").Text = "proxy.corp.example" + Environment.NewLine + "vip.corp.example";

                string syntax = Generate(form);

                // Every dialog string in these tests is a caption, then \n, then the message, and
                // here the caption is Generated Syntax.
                Assert.StartsWith("Generated Syntax\n# Run the following commands", syntax);
                Assert.Contains("New-ADUser -Name 'Proxy Kerberos Account' -SamAccountName svc-proxy -AccountPassword (ConvertTo-SecureString -AsPlainText 'Secret123' -Force) -Enabled $true -Path 'CN=Managed Service Accounts,DC=corp,DC=example' -GivenName 'Proxy' -Surname 'Kerberos Account' -Description 'Created by ZenleRen Kerberos Tool' -CannotChangePassword $true -PasswordNeverExpires $true", syntax);
                string ktpass = @"ktpass -princ HTTP/mwg.corp.example@CORP.EXAMPLE -mapuser CORP\svc-proxy -pass 'Secret123' -ptype KRB5_NT_PRINCIPAL -crypto All -out $env:userprofile\Desktop\mwg.corp.example.keytab";
                // With enableAes at its default, the same ktpass command appears twice; the next
                // test expects only one once enableAes is unticked.
                Assert.Equal(2, Regex.Matches(syntax, Regex.Escape(ktpass)).Count);
                Assert.Contains("Set-ADUser -Identity svc-proxy -Replace @{'msDS-SupportedEncryptionTypes'=(((Get-ADUser -Identity svc-proxy).'msDS-SupportedEncryptionTypes') -bor 0x18)}", syntax);
                foreach (string spn in new[] { "RCMD/mwg.corp.example", "HTTP/proxy.corp.example", "RCMD/proxy.corp.example", "HTTP/vip.corp.example", "RCMD/vip.corp.example" })
                {
                    // The trailing \r\n pins the end of the line, so that a query for a longer
                    // name would not satisfy the check.
                    Assert.Contains("setspn -Q " + spn + "\r\n", syntax);
                    Assert.Contains("setspn -A " + spn + " svc-proxy\r\n", syntax);
                }
                Assert.Contains("setspn -X", syntax);
                // The account's sAMAccountName shows up as an LDAP filter in the quoted -r
                // argument.
                Assert.Contains("-r '(sAMAccountName=svc-proxy)'", syntax);
                Assert.Contains("#    1. Keytab file (mwg.corp.example.keytab)", syntax);

                // A password with a space stays one argument
                form.Get<TextBox>("password1Input").Text = form.Get<TextBox>("password2Input").Text = "Secret 123";
                // Generate runs again without refilling the form, and only the password boxes have
                // changed since the first run, with validation still off.
                Assert.Contains("-pass 'Secret 123' -ptype", Generate(form));
            });
        }

        [Fact]
        public void GenerateSyntaxLeavesOutAesAndSocksWhenUnticked()
        {
            Ui.Run(form =>
            {
                form.Get<CheckBox>("settingsDisableValidation").Checked = true;
                Fill(form);
                form.Get<TextBox>("cnInput").Text = "Kerberos";
                // Unticking the three optional boxes should drop Set-ADUser, every RCMD/ SPN and
                // every setspn -A, leave one ktpass, and flip CannotChangePassword to $false while
                // PasswordNeverExpires stays $true.
                form.Get<CheckBox>("enableAes").Checked = false;
                form.Get<CheckBox>("enableSocksSpns").Checked = false;
                form.Get<CheckBox>("noChangePassword").Checked = false;

                string syntax = Generate(form);

                // One word of CN is all surname
                Assert.Contains("-GivenName '' -Surname 'Kerberos'", syntax);
                Assert.Contains("-CannotChangePassword $false -PasswordNeverExpires $true", syntax);
                // Exactly one ktpass command is expected here, against two in the previous test
                // where AES was on.
                Assert.Single(Regex.Matches(syntax, "ktpass "));
                Assert.DoesNotContain("Set-ADUser", syntax);
                Assert.DoesNotContain("RCMD/", syntax);
                // Fill sets no alternate SPN, so with the RCMD SPNs gone nothing is left for
                // setspn -A.
                Assert.DoesNotContain("setspn -A", syntax);
            });
        }

        [Fact]
        public void GeneratePasswordFillsTheBoxAndUntickingClearsIt()
        {
            Ui.Run(form =>
            {
                var password1 = form.Get<TextBox>("password1Input");
                var password2 = form.Get<TextBox>("password2Input");
                var generate = form.Get<CheckBox>("generatePasswd");
                // The confirm box is filled first so the test can see ticking generatePasswd empty
                // it.
                password2.Text = "typed";

                // Ticking puts an alphanumeric password in password1, shows it unmasked
                // (PasswordChar '\0'), and empties and disables password2.
                generate.Checked = true;
                Assert.Matches("^[a-zA-Z0-9]+$", password1.Text);
                Assert.Equal('\0', password1.PasswordChar);
                Assert.Equal("", password2.Text);
                Assert.False(password2.Enabled);

                // Unticking undoes each of those steps: password1 is emptied and masked with '*'
                // again, and password2 is enabled.
                generate.Checked = false;
                Assert.Equal("", password1.Text);
                Assert.Equal('*', password1.PasswordChar);
                Assert.True(password2.Enabled);
            });
        }

        [Fact]
        public void PasswordRulesNeedMatchingBoxesOfSixOrMore()
        {
            Ui.Run(form =>
            {
                var message = form.Get<RichTextBox>("validatePasswordMessage");
                var password1 = form.Get<TextBox>("password1Input");
                var password2 = form.Get<TextBox>("password2Input");

                // No handler is called here, so the message follows the text changes alone. A
                // mismatch is reported first, then matching boxes of four characters fail and
                // seven characters pass.
                password1.Text = "Secret1";
                password2.Text = "Secret2";
                Assert.Equal("✘ Passwords don't match.", message.Text.Trim());
                password1.Text = password2.Text = "Sec1";
                Assert.Equal("✘ Not strong enough.", message.Text.Trim());
                password1.Text = password2.Text = "Secret1";
                Assert.Equal("✔ Password all good.", message.Text.Trim());
            });
        }

        // Leaves a field, which checks it
        static string Check(ThreeHeadedDog form, string input, string value, string message)
        {
            var field = form.Get<TextBox>(input);
            field.Text = value;
            // The field is passed as the sender, as an event from that control would pass it. The
            // result is read from the named message box, trimmed of surrounding whitespace.
            form.Call("validation_rules", field, EventArgs.Empty);
            return form.Get<RichTextBox>(message).Text.Trim();
        }

        [Fact]
        public void FieldChecksFindWhatTheDirectoryHolds()
        {
            Ui.Run(form =>
            {
                // The directory must hold svc-mwg-kerb01, the CN Web Gateway Kerberos, the Managed
                // Service Accounts container and an SPN on mwg1.corp.example, and must lack the
                // other names tried here.
                Assert.Equal("✘ Username already exists.", Check(form, "usernameInput", "svc-mwg-kerb01", "validateUsernameMessage"));
                Assert.Equal("✔ Username is available.", Check(form, "usernameInput", "svc-mwg-new", "validateUsernameMessage"));
                Assert.Equal("✘ CN is in use.", Check(form, "cnInput", "Web Gateway Kerberos", "validateCnMessage"));
                Assert.Equal("✔ CN is available.", Check(form, "cnInput", "New Gateway Account", "validateCnMessage"));
                Assert.Equal("✔ Path exists.", Check(form, "dnPathInput", "CN=Managed Service Accounts,DC=corp,DC=example", "validateDnMessage"));
                Assert.Equal("✘ Path does not exist.", Check(form, "dnPathInput", "CN=Service Accounts,DC=corp,DC=example", "validateDnMessage"));
                // StartsWith is used because the SPN message goes on past its first line.
                Assert.StartsWith("✘ SPN is taken.", Check(form, "spnInput", "mwg1.corp.example", "validatePrimarySpnMessage"));
                Assert.StartsWith("✔ SPN is available.", Check(form, "spnInput", "mwg.corp.example", "validatePrimarySpnMessage"));

                // Each alternate host is checked as both HTTP and RCMD, with one line per SPN.
                // HTTP/proxy is taken while RCMD/proxy is free.
                string extra = Check(form, "altSpnInput", "proxy.corp.example" + Environment.NewLine + "vip.corp.example", "validateExtraSpnsMessage");
                Assert.Contains("✘ SPN is taken (HTTP/proxy.corp.example).", extra);
                Assert.Contains("✔ SPN is available (RCMD/proxy.corp.example).", extra);
                Assert.Contains("✔ SPN is available (HTTP/vip.corp.example).", extra);
                // Successful lookups leave validation on, unlike the directory-down test, which
                // expects the form to tick it.
                Assert.False(form.Get<CheckBox>("settingsDisableValidation").Checked);
            });
        }

        [Fact]
        public void UsernameRulesComeBeforeTheDirectory()
        {
            Ui.Run(form =>
            {
                // These rules fire without any lookup: a 22-character name is too long, and both
                // "1svc-mwg" and "svc_mwg" are rejected.
                Assert.Equal("✘ Too long.", Check(form, "usernameInput", "svc-mwg-kerberos-proxy", "validateUsernameMessage"));
                Assert.Equal("✘ Contains illegal characters.", Check(form, "usernameInput", "1svc-mwg", "validateUsernameMessage"));
                Assert.Equal("✘ Contains illegal characters.", Check(form, "usernameInput", "svc_mwg", "validateUsernameMessage"));
                form.Get<CheckBox>("settingsDisableValidation").Checked = true;
                // A name that passes the local rules gets the could-not-check message once
                // validation is ticked, even though svc-mwg-kerb01 exists.
                Assert.Equal("❗  Could not check Username.", Check(form, "usernameInput", "svc-mwg-kerb01", "validateUsernameMessage"));
            });
        }

        [Fact]
        public void UsernameCheckWithTheDirectoryDownSaysItCouldNotCheck()
        {
            // WithoutDirectory wraps the whole Ui.Run, so the form starts with no directory to
            // reach.
            Stubs.WithoutDirectory(() => Ui.Run(form =>
            {
                Assert.Equal("❗  Could not check CN.", Check(form, "cnInput", "New Kerberos Account", "validateCnMessage"));
                Assert.Equal("❗  Could not check Username.", Check(form, "usernameInput", "svc-mwg-kerb01", "validateUsernameMessage"));
                // After a failed lookup the domain status reads disconnected, and the form has
                // ticked settingsDisableValidation by itself.
                Assert.Equal("✘ Disconnected from domain.", form.Get<RichTextBox>("validateDomainStatus").Text);
                Assert.True(form.Get<CheckBox>("settingsDisableValidation").Checked);
            }));
        }
    }
}
