using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Drive.Client.Tests
{
    /// <summary>
    /// Drives the phone stand-in as a user does: finds a numbered target by its text, then taps or types into it.
    /// </summary>
    public static class Screen
    {
        public static string Start()
        {
            Phone.Phone.Start();
            return Phone.Phone.Render();
        }

        public static string Tap(string text) => Phone.Phone.Execute("tap " + Target(text));

        public static string Type(string text, string value) => Phone.Phone.Execute($"type {Target(text)} {value}");

        public static string Enter(string text) => Phone.Phone.Execute("enter " + Target(text));

        public static string Back() => Phone.Phone.Execute("back");

        private static int Target(string text)
        {
            string screen = Phone.Phone.Render();
            var match = Regex.Matches(screen, @"^\[(\d+)\] (.*)$", RegexOptions.Multiline).LastOrDefault(line => line.Groups[2].Value.Contains(text));
            Assert.True(match != null, $"no target '{text}' on the screen:\n{screen}");
            return int.Parse(match.Groups[1].Value);
        }
    }
}
