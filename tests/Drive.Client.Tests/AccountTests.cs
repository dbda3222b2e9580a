/*
 * Runs the account flows end to end through Screen, each against an in-process server, checking
 * the rendered screen text after each step: the update prompt, registration, sign-in, password
 * reset, settings and avatar upload.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Drive.Client.Tests
{
    public class AccountTests
    {
        [Fact]
        public void OlderAppIsToldToUpdateAndClosesThePopup()
        {
            // A state file that raises the minimal version to 9.0.0 makes the app show the update
            // popup. The last Start goes back to the shared server, whose fresh state keeps the
            // default 1.0.0, so no popup shows there.
            string screen = Screen.Start(Screen.StartServer("{\"MinimalAppVersion\":\"9.0.0\"}"));
            Assert.Contains("UpdateAppVersionPopupView", screen);
            Assert.DoesNotContain("UpdateAppVersionPopupView", Screen.Tap("close.svg"));
            Assert.DoesNotContain("UpdateAppVersionPopupView", Screen.Start());
        }

        [Fact]
        public void RegistrationSignsTheUserInAndKeepsItsRules()
        {
            string name = Screen.NewName();
            Screen.Start();
            Assert.Contains("This section is for signed-in users.", Screen.Tap("Saved"));
            Screen.Tap("Register");
            Assert.Contains("3 to 20 letters", Screen.Step("NAME", "a!"));
            Screen.Step("NAME", name);
            Assert.Contains("At least 6 characters", Screen.Step("PASSWORD", "letters"));
            Screen.Step("PASSWORD", "secret1");
            Assert.Contains("do not match", Screen.Step("PASSWORD", "secret2"));
            string profile = Screen.Step("PASSWORD", "secret1");
            Assert.Contains("My posts", profile);
            Assert.DoesNotContain("SIGN IN", profile);
            // The server compares names ignoring case, so the upper-cased name is refused with 409
            // and the app shows that message.
            Assert.Contains("This name is taken", Screen.Register(name.ToUpper()));
        }

        [Fact]
        public void SignInRefusesAWrongPassword()
        {
            string name = Screen.NewName();
            Screen.Register(name);
            Screen.Start();
            Screen.Tap("Profile");
            Screen.Tap("SIGN IN");
            Screen.Step("NAME", name);
            Assert.Contains("Wrong name or password", Screen.Step("PASSWORD", "secret9"));
            Assert.DoesNotContain("SIGN IN", Screen.Step("PASSWORD", "secret1"));
        }

        [Fact]
        public void ForgottenPasswordIsResetWithTheCodeTheServerSends()
        {
            string name = Screen.NewName();
            Screen.Register(name);
            Screen.Start();
            Screen.Tap("Profile");
            Screen.Tap("SIGN IN");
            Screen.Step("NAME", name);
            Screen.Tap("Forgot password?");
            // The server prints the reset code to the console, so output is captured while NAME is
            // entered and the code is read back from it.
            var console = Console.Out;
            var printed = new StringWriter();
            Console.SetOut(printed);
            Screen.Enter("NAME");
            Console.SetOut(console);
            string code = Regex.Match(printed.ToString(), $@"code for {name}: (\d+)").Groups[1].Value;
            // Codes run from 100000 to 999999, so 000000 is always wrong. The other branch keeps
            // this step wrong even if the code read were 000000.
            Assert.Contains("Wrong code", Screen.Step("CODE", code == "000000" ? "111111" : "000000"));
            Screen.Step("CODE", code);
            Assert.Contains("Enter your name", Screen.Step("PASSWORD", "renewed1"));
            Screen.Enter("NAME");
            Assert.Contains("My posts", Screen.Step("PASSWORD", "renewed1"));
        }

        [Fact]
        public void SettingsChangeLanguageAndPasswordAndSignOut()
        {
            Screen.Register(Screen.NewName());
            Screen.Tap("gear_new");
            Screen.Tap("Change password");
            // The first PASSWORD step takes the current password, which the server checks before
            // any new one is set.
            Assert.Contains("Wrong password", Screen.Step("PASSWORD", "secret9"));
            Screen.Step("PASSWORD", "secret1");
            Screen.Step("PASSWORD", "changed1");
            Assert.Contains("My posts", Screen.Step("PASSWORD", "changed1"));

            Screen.Tap("gear_new");
            Screen.Tap("Language");
            Assert.Contains("Мої пости", Screen.Tap("Українська"));
            Screen.Tap("gear_new");
            // The settings entry is found by its Ukrainian label. English is picked back so that
            // Sign out below still matches its English text.
            Screen.Tap("Мова");
            Screen.Tap("English");

            Screen.Tap("gear_new");
            Assert.Contains("SIGN IN", Screen.Tap("Sign out"));
        }

        [Fact]
        public void AvatarIsUploadedAndShownFromTheServer()
        {
            Screen.Register(Screen.NewName());
            string image = Path.GetTempFileName() + ".png";
            File.WriteAllBytes(image, new byte[] { 137, 80, 78, 71 });
            Console.SetIn(new StringReader(image));
            // The picker reads the file path from console input. The image id is 32 hex
            // characters, the form the server gives media ids, and fetching it returns the four
            // bytes written.
            string avatar = Regex.Match(Screen.Tap(@"\(tap\)"), @"\(image ([0-9a-f]{32})\)").Groups[1].Value;
            Assert.Equal(new byte[] { 137, 80, 78, 71 }, new HttpClient().GetByteArrayAsync(Screen.ServerUrl + "api/media/" + avatar).Result);
        }
    }
}
