// The DravoTia account jobs of both programs, played as a user would against the product server on the stand-in
// server: register (a password typed with a trailing space, which the sign-in trims) and be signed in with this
// month's quota row made from the free plan, a wrong password, log out (Windows), sign in at start from the saved
// login (its password not kept in clear text), a paid account (and its tier on Windows), reset the password.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DravoTia.Tests
{
    [Collection("standins")]
    public class AccountJobsTests
    {
        readonly StandinServerFixture standins;

        public AccountJobsTests(StandinServerFixture standins)
        {
            this.standins = standins;
        }

        // The stand-in's row of this e-mail in a table, or null.
        JObject row(string table, string email)
        {
            // Reads <data>/tables/<table>.json whole on each call; a missing file gives null, and
            // SingleOrDefault throws if two rows carry the same loginEmail, so an e-mail must not
            // be registered twice in one data folder.
            string path = Path.Combine(standins.dataDir, "tables", table + ".json");
            // Callers index the result directly, so a missing row fails the test with a
            // NullReferenceException rather than an assertion message.
            return File.Exists(path) ? JArray.Parse(File.ReadAllText(path)).Cast<JObject>().SingleOrDefault(r => (string)r["loginEmail"] == email) : null;
        }

        // The test's own payment for the account: a pic_payments row on the stand-in, through the program's own client.
        static void pay(string email, string tier)
        {
            // The tier is left empty in both tests; after this row, the later checks expect the
            // Mac run to show "DravoTia Premium" and the Windows run "DravoTia (PLATINUM)".
            var payment = new Dictionary<string, string> { { "loginEmail", email }, { "amount", "9.99" }, { "subscriberType", tier } };
            // A reply without SUCCESS fails the test here, before the second run starts.
            Assert.Contains("SUCCESS", pbmWebServiceNew.httpResponseFun("insert", "0", "pic_payments", "{}", JsonConvert.SerializeObject(payment)));
        }

        bool mailTo(string email)
        {
            // Scans every kept mail file in the folder, not only those sent during this test.
            string mail = Path.Combine(standins.dataDir, "mail");
            // Contains matches both the X-Envelope-To line that serveSmtp writes from RCPT
            // ("X-Envelope-To: a@b" contains "To: a@b") and a To header in the message itself.
            return Directory.Exists(mail) && Directory.GetFiles(mail).Any(f => File.ReadAllText(f).Contains("To: " + email));
        }

        [Fact]
        public void MacRegisterSignInAtStartPaidAndReset()
        {
            // The second run below reuses home, so it starts from the login saved there by the
            // first run instead of signing in itself.
            string email = ProgramRun.NewEmail(), home = ProgramRun.NewHome();
            // Steps, in order: register and wait for the sign-in; register the same e-mail again,
            // giving "Username already exists"; set the confirmation to secret2 and register
            // again, giving the mismatch alert; press login with wrong12; open the reset panel and
            // ask for a reset of an address that has no account.
            var said = ProgramRun.Mac(standins, home, @"
                string email = """ + email + @""";
                OnMain(() => {
                    Get<NSTextField>(main, ""nstxtbxRegisterEmail"").StringValue = email;
                    Get<NSTextField>(main, ""nstxtbxRegisterPwd"").StringValue = ""secret1 "";
                    Get<NSTextField>(main, ""nstxtbxRegisterConfPwd"").StringValue = ""secret1 "";
                });
                Call(main, ""nsUi_pbRegisterAction"", (NSObject)null);
                WaitFor(() => !Get<BackgroundWorker>(main, ""bgwLogin"").IsBusy && staticGlobalConst.pbmUserObj != null, 30);
                OnMain(() => {
                    Say(""user"", Get<NSPopUpButton>(main, ""popupBtn"").Title);
                    Say(""title"", ((NSWindowController)main).Window.Title);
                    Say(""quota"", Get<NSTextField>(main, ""nslblPhotoStatus1"").StringValue);
                    Say(""loginPanel"", Get<NSView>(main, ""csvpnlLogin"").Hidden ? ""hidden"" : ""shown"");
                    Get<NSTextField>(main, ""nstxtbxPwd"").StringValue = ""wrong12"";
                });
                Call(main, ""nsUi_pbRegisterAction"", (NSObject)null);
                OnMain(() => Get<NSTextField>(main, ""nstxtbxRegisterConfPwd"").StringValue = ""secret2"");
                Call(main, ""nsUi_pbRegisterAction"", (NSObject)null);
                Call(main, ""nsUi_pbLoginAction"", (NSObject)null);
                WaitFor(() => !Get<BackgroundWorker>(main, ""bgwLogin"").IsBusy, 30);
                Call(main, ""ForgotPasswordAction"", (NSObject)null);
                Say(""resetPanel"", Get<NSView>(main, ""nsvpnlLoginRegister"").Hidden + "" "" + Get<NSView>(main, ""nspnlResetResult"").Hidden);
                OnMain(() => Get<NSTextField>(main, ""nstxtbxResetPwdEmail"").StringValue = ""nobody@mail.test"");
                Call(main, ""nsUi_pbResetAction"", (NSObject)null);
                WaitFor(() => !Get<BackgroundWorker>(main, ""bgwResetPwd"").IsBusy, 30);");
            // Each value passed to Say comes back under its name; output is the program's console
            // text, in which the checks below expect the alerts as "NSAlert: " lines.
            string output = said["output"];
            Assert.True(said["user"] == email, output);
            Assert.Equal("DravoTia", said["title"]);
            // With 0 photos used and the free plan's photoMax of 100, the label reads 0/100.
            Assert.Equal("0/100 photos backed up this month.", said["quota"]);
            Assert.Equal("hidden", said["loginPanel"]);
            Assert.Equal("Mac", (string)row("pic_pbmTUser", email)["pbmPlatform"]);
            Assert.Equal("100", (string)row("pbmQuotaAllotedThisMonth", email)["photoMax"]);
            Assert.Contains("NSAlert: Username already exists", output);
            Assert.Contains("NSAlert: Password and Confirm password should match.", output);
            Assert.Contains("NSAlert: Login email and/or password are incorrect", output);
            // Hidden flags of the login/register view and the reset-result panel: the first
            // hidden, the second shown.
            Assert.Equal("True False", said["resetPanel"]);
            // A reset for an unknown address neither reports success nor sends mail.
            Assert.DoesNotContain("Password Reset mail sent", output);
            Assert.False(mailTo("nobody@mail.test"));

            // The payment is made between runs, so the second run's sign-in at start is the first
            // to see the paid account.
            pay(email, "");
            // No sign-in step: the program is expected to sign in at start from the saved login;
            // the reset now targets the registered e-mail.
            said = ProgramRun.Mac(standins, home, @"
                OnMain(() => {
                    Say(""user"", Get<NSPopUpButton>(main, ""popupBtn"").Title);
                    Say(""title"", ((NSWindowController)main).Window.Title);
                    Say(""quota"", Get<NSTextField>(main, ""nslblPhotoStatus1"").StringValue);
                    Get<NSTextField>(main, ""nstxtbxResetPwdEmail"").StringValue = """ + email + @""";
                });
                Say(""saved"", pbmSqliteHelper.scalarQuery(""select loginId from pbmSetting""));
                Say(""savedPwd"", pbmSqliteHelper.scalarQuery(""select loginPwd from pbmSetting"") + "" "" + pbmSqliteHelper.scalarQuery(""select pbmPwd from pbmIndividualSetting""));
                Call(main, ""nsUi_pbResetAction"", (NSObject)null);
                WaitFor(() => !Get<BackgroundWorker>(main, ""bgwResetPwd"").IsBusy, 30);");
            Assert.True(said["user"] == email, said["output"]);
            Assert.Equal("DravoTia Premium", said["title"]);
            // A paid account's label has no "/100" limit.
            Assert.Equal("0 photos backed up this month.", said["quota"]);
            Assert.Equal(email, said["saved"]);
            // The remembered password that signed the user in is not kept in clear text.
            Assert.DoesNotContain("secret1", said["savedPwd"]);
            Assert.Contains("NSAlert: Password Reset mail sent", said["output"]);
            Assert.True(mailTo(email));
        }

        [Fact]
        public void WindowsRegisterLogOutSignInAtStartPlatinumAndReset()
        {
            string email = ProgramRun.NewEmail(), home = ProgramRun.NewHome();
            // Steps: register, log out, try wrong12 by pressing Return in the password box, then
            // tick Remember, so that the second run signs in at start, and sign in with "secret1"
            // (registered as "secret1 ").
            var said = ProgramRun.Windows(standins, home, @"
                string email = """ + email + @""";
                OnMain(() => {
                    Get<TextBox>(main, ""txtbxRegisterEmail"").Text = email;
                    Get<TextBox>(main, ""txtbxRegisterPwd"").Text = ""secret1 "";
                    Get<TextBox>(main, ""txtbxRegisterConfPwd"").Text = ""secret1 "";
                });
                Call(main, ""Ui_pbRegister_Click"", null, EventArgs.Empty);
                WaitFor(() => !Get<BackgroundWorker>(main, ""bgwLogin"").IsBusy && staticGlobalConst.pbmUserObj != null, 30);
                OnMain(() => {
                    Say(""header"", Get<Label>(main, ""lblLoggedUser"").Text + "" "" + Get<Control>(main, ""flpLoginHeader"").Visible);
                    Say(""title"", ((Form)main).Text);
                    Say(""quota"", Get<Label>(main, ""lblPhotoStatus1"").Text);
                });
                Call(main, ""Ui_lnklblLogout_Click"", null, EventArgs.Empty);
                OnMain(() => {
                    Say(""loggedOut"", (staticGlobalConst.pbmUserObj == null) + "" "" + Get<Control>(main, ""flpLoginHeader"").Visible);
                    Get<TextBox>(main, ""txtbxEmail"").Text = email;
                    Get<TextBox>(main, ""txtbxPwd"").Text = ""wrong12"";
                });
                Call(main, ""txtbxPwd_KeyDown"", Get<TextBox>(main, ""txtbxPwd""), new KeyEventArgs(Keys.Return));
                WaitFor(() => !Get<BackgroundWorker>(main, ""bgwLogin"").IsBusy, 30);
                OnMain(() => {
                    Say(""wrong"", Get<Control>(main, ""pnlLoginResultInvalid"").Visible + "" "" + (staticGlobalConst.pbmUserObj == null));
                    Get<CheckBox>(main, ""Ui_chkbxRemember"").Checked = true;
                });
                Say(""signedIn"", SignIn(email, ""secret1""));");
            string output = said["output"];
            // The header is the signed-in e-mail followed by flpLoginHeader's visibility.
            Assert.True(said["header"] == email + " True", output);
            Assert.Equal("DravoTia (BASIC)", said["title"]);
            Assert.Equal("0/100 photos backed up this month.", said["quota"]);
            // After logout, the user object is null and the header is hidden.
            Assert.Equal("True False", said["loggedOut"]);
            // A wrong password shows the invalid panel and leaves no user signed in.
            Assert.Equal("True True", said["wrong"]);
            Assert.Equal("True", said["signedIn"]);
            Assert.Equal("Windows", (string)row("pic_pbmTUser", email)["pbmPlatform"]);
            // The free plan's quota row allows 10 videos this month.
            Assert.Equal("10", (string)row("pbmQuotaAllotedThisMonth", email)["videoMax"]);

            pay(email, "");
            // Second run on the same home: signed in at start from the login saved with Remember;
            // the reset is tried first for an unknown address, then for the registered one.
            said = ProgramRun.Windows(standins, home, @"
                OnMain(() => {
                    Say(""header"", Get<Label>(main, ""lblLoggedUser"").Text);
                    Say(""title"", ((Form)main).Text);
                    Say(""quota"", Get<Label>(main, ""lblPhotoStatus1"").Text);
                    Say(""locked"", Get<CheckBox>(main, ""chkbxRepupload"").Checked + "" "" + Get<CheckBox>(main, ""chkbxRepupload"").Enabled);
                });
                Say(""savedPwd"", pbmSqliteHelper.scalarQuery(""select loginPwd from pbmSetting"") + "" "" + pbmSqliteHelper.scalarQuery(""select pbmPwd from pbmIndividualSetting""));
                Call(main, ""Ui_lnklblReset_LinkClicked"", null, null);
                foreach (string to in new[] { ""nobody@mail.test"", """ + email + @""" })
                {
                    OnMain(() => Get<TextBox>(main, ""txtbxResetPwdEmail"").Text = to);
                    Call(main, ""Ui_pbReset_Click"", null, EventArgs.Empty);
                    WaitFor(() => !Get<BackgroundWorker>(main, ""bgwResetPwd"").IsBusy, 30);
                    OnMain(() => Say(""reset "" + to, Get<Control>(main, ""pnlResetResult"").Visible));
                }");
            Assert.True(said["header"] == email, said["output"]);
            Assert.Equal("DravoTia (PLATINUM)", said["title"]);
            Assert.Equal("0 photos backed up this month.", said["quota"]);
            // On a paid account, chkbxRepupload is checked and disabled.
            Assert.Equal("True False", said["locked"]);
            Assert.DoesNotContain("secret1", said["savedPwd"]);
            // The reset-result panel shows only for the registered address, and only that address
            // gets mail.
            Assert.Equal("False", said["reset nobody@mail.test"]);
            Assert.Equal("True", said["reset " + email]);
            Assert.False(mailTo("nobody@mail.test"));
            Assert.True(mailTo(email));
        }
    }
}
