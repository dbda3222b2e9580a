/*
 * Starts servers and the Phone app and drives the app by text commands. One server is shared
 * across tests, and test parallelization is off for the whole assembly because every test goes
 * through the same static Phone.Phone calls.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Drive.Client.Tests
{
    /// <summary>
    /// Drives the phone stand-in as a user does: finds the first numbered target whose text matches a pattern, then taps or types into it.
    /// The app talks to the server replacement, started in-process on a free loopback port.
    /// </summary>
    public static class Screen
    {
        /// <summary>
        /// Built on first use with no state file, so the shared server starts from an empty State.
        /// </summary>
        private static readonly Lazy<string> Server = new Lazy<string>(() => StartServer(null));

        public static string ServerUrl => Server.Value;

        public static string StartServer(string state)
        {
            // A new temp path for each server keeps each server's saved state apart. With null, no
            // file is written and the server starts empty.
            string statePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
            if (state != null)
            {
                File.WriteAllText(statePath, state);
            }
            // Port 0 lets the system choose a free port, which is read back from the started
            // server's addresses. The trailing slash lets callers append api/ paths.
            var app = global::Server.DriveServer.Build(new[] { "--urls", "http://127.0.0.1:0", "--StatePath", statePath });
            app.StartAsync().GetAwaiter().GetResult();
            return app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First() + "/";
        }

        public static string Start(string serverUrl = null)
        {
            Environment.SetEnvironmentVariable("DRIVE_API_URL", serverUrl ?? ServerUrl);
            Phone.Phone.Start();
            return Phone.Phone.Render();
        }

        public static string Tap(string text) => Phone.Phone.Execute("tap " + Target(text));

        public static string Type(string text, string value) => Phone.Phone.Execute($"type {Target(text)} {value}");

        public static string Enter(string text) => Phone.Phone.Execute("enter " + Target(text));

        /// <summary>
        /// Types into the step's entry and presses Enter.
        /// </summary>
        public static string Step(string text, string value)
        {
            Type(text, value);
            return Enter(text);
        }

        public static string Back() => Phone.Phone.Execute("back");

        /// <summary>
        /// The prefix user plus 8 hex characters gives 12 characters, inside the 3 to 20 rule
        /// checked at registration.
        /// </summary>
        public static string NewName() => "user" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public static string Register(string name, string password = "secret1")
        {
            Start();
            Tap("Profile");
            Tap("Sign up");
            Step("NAME", name);
            Step("PASSWORD", password);
            // The second PASSWORD step is the confirmation. Its screen is returned so callers can
            // check the outcome.
            return Step("PASSWORD", password);
        }

        private static int Target(string text)
        {
            string screen = Phone.Phone.Render();
            // Rendered lines look like [3] Register, and the text after the number is tested as a
            // regex. So callers anchor with ^ and $ or escape parentheses, and the first matching
            // line wins.
            var match = Regex.Matches(screen, @"^\s*\[(\d+)\] (.*)$", RegexOptions.Multiline).FirstOrDefault(line => Regex.IsMatch(line.Groups[2].Value, text));
            Assert.True(match != null, $"no target '{text}' on the screen:\n{screen}");
            return int.Parse(match.Groups[1].Value);
        }
    }
}
