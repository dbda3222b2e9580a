/*
 * Drives the client through the Screen helper to check searches by person and by Polish plate: the
 * field checks on each step, the confirmation of a request, and how finished requests then show up
 * in the profile history and its detail pages. Each test first registers a new name, then makes
 * its requests and reads back the history rows they produced.
 */
using Xunit;

namespace Drive.Client.Tests
{
    public class SearchTests
    {
        /// <summary>
        /// Opens the request history from the profile tab and returns its screen text, which the
        /// tests search for row contents and row order.
        /// </summary>
        private static string History()
        {
            Screen.Tap("Profile");
            return Screen.Tap("History");
        }

        [Fact]
        public void SearchByPersonFindsTheVehiclesAndTheirRecords()
        {
            Screen.Register(Screen.NewName());
            Screen.Tap("Search");
            // A digit in the surname is rejected with a message, so the step is repeated with a
            // valid name.
            Assert.Contains("Letters only", Screen.Step("SURNAME", "Shev4enko"));
            Screen.Step("SURNAME", "Shevchenko");
            Screen.Step("FIRST NAME", "Olena");
            Screen.Step("MIDDLE NAME", "Petrivna");
            // Day 31 with month 2 makes an impossible date, so confirming is refused below.
            Screen.Type("XX: $", "31");
            Screen.Type("XX: $", "2");
            Screen.Type("XXXX", "1985");
            Assert.Contains("Incorrect date", Screen.Tap("arrow_ok"));
            // The date fields are found by the text they show after the first entry; 12 and 4 give
            // 12.04.1985, the birthday shown in the history row.
            Screen.Type("XX: 31", "12");
            Screen.Type("XX: 2$", "4");
            Assert.Contains("Request taken", Screen.Tap("arrow_ok"));
            Screen.Tap("close.svg");

            string history = History();
            Assert.Contains("SHEVCHENKO OLENA | PETRIVNA 12.04.1985 | 2 vehicles | Found", history);
            // Tapping the surname opens the person's vehicles; tapping a record date opens that
            // record.
            string details = Screen.Tap("SHEVCHENKO");
            Assert.Contains("AA1234BC Skoda Octavia 2016", details);
            Assert.Contains("20.05.2016", details);
            Assert.Contains("14.09.2020", details);
            Assert.Contains("Change of owner's address", Screen.Tap("02.03.2021"));
        }

        [Fact]
        public void SearchByPersonMatchesEveryPersonOfTheNameAndTheBirthdayWhenGiven()
        {
            Screen.Register(Screen.NewName());
            Screen.Tap("Search");
            // Mixed-case names and an empty middle name; closing before confirming must leave no
            // found request in the history.
            Screen.Step("SURNAME", "shevchenko");
            Screen.Step("FIRST NAME", "OLENA");
            Screen.Step("MIDDLE NAME", string.Empty);
            Screen.Tap("close.svg");
            Screen.Back();
            Assert.DoesNotContain("Found", History());

            Screen.Tap("Search");
            // Enter moves past the surname step without typing new text.
            Screen.Enter("SURNAME");
            Screen.Step("FIRST NAME", "OLENA");
            Screen.Step("MIDDLE NAME", string.Empty);
            Screen.Tap("arrow_ok");
            Screen.Tap("close.svg");
            Screen.Tap("Search");
            Screen.Enter("SURNAME");
            Screen.Step("FIRST NAME", "Olena");
            Screen.Step("MIDDLE NAME", "Petrivna");
            // 01.01.2000 matches none of the people found without a birthday, so this newest
            // request is the one not found.
            Screen.Type("XX: $", "1");
            Screen.Type("XX: $", "1");
            Screen.Type("XXXX", "2000");
            Screen.Tap("arrow_ok");
            Screen.Tap("close.svg");

            string history = History();
            Assert.Contains("0 vehicles | Not found", history);
            Assert.Contains("3 vehicles | Found", history);
            // Newest requests are listed first, so the not-found row must come before the
            // three-vehicle row.
            Assert.True(history.IndexOf("Not found") < history.IndexOf("3 vehicles"), "newest first");
        }

        [Fact]
        public void SearchByPolishPlateNeedsPlateVinAndDateTogether()
        {
            Screen.Register(Screen.NewName());
            Screen.Tap("Search");
            Screen.Tap("By Polish plate");
            // Each bad value is rejected with its rule; the lowercase plate and VIN are accepted,
            // and a valid past date submits the request at once.
            Assert.Contains("Letters and digits only", Screen.Step("NUMBER", "WA-12345"));
            Screen.Step("NUMBER", "wa12345");
            Assert.Contains("without I, O and Q", Screen.Step("VIN", "WVWZZZ1KZ8W12345O"));
            Screen.Step("VIN", "wvwzzz1kz8w123456");
            Assert.Contains("A past date", Screen.Step("DD.MM.YYYY", "17.06.2099"));
            Assert.Contains("Request taken", Screen.Step("DD.MM.YYYY", "17.06.2008"));
            Screen.Tap("close.svg");
            Screen.Tap("By Polish plate");
            // A second request for the same vehicle one day later, with an uppercase VIN, is
            // expected to be not found.
            Screen.Enter("NUMBER");
            Screen.Step("VIN", "WVWZZZ1KZ8W123456");
            Screen.Step("DD.MM.YYYY", "18.06.2008");
            Screen.Tap("close.svg");

            // If the not-found row is absent, a label that is not on screen is tapped, so the
            // assertion fails instead of opening another row.
            Assert.Contains("The registry holds nothing", Screen.Tap(History().Contains("18.06.2008 | Not found") ? "18.06.2008" : "missing row"));
            Screen.Back();
            // Back on the history, the first request's row opens the vehicle's registry data.
            string details = Screen.Tap("17.06.2008");
            Assert.Contains("BRAND Volkswagen", details);
            Assert.Contains("ENGINE 1598 cm3, 75 kW", details);
        }
    }
}
