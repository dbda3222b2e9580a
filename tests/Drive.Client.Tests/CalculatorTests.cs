/*
 * Checks the customs calculator in two ways: through the screen, and by calling CustomsCalculator
 * directly with 2026 passed as its year argument.
 */
using Drive.Client.Models.Calculator;
using Drive.Client.Services.Calculator;
using Xunit;

namespace Drive.Client.Tests
{
    public class CalculatorTests
    {
        [Fact]
        public void CalculatorShowsTheCustomsPaymentsOrTheErrorsOfItsInputs()
        {
            Screen.Start();
            Screen.Tap("Calculator");
            Screen.Type("ENGINE VOLUME", "2.0 l");
            // With the price empty and 2.0 l not a number, calculating shows both field errors and
            // no result popup.
            string errors = Screen.Tap("CALCULATE");
            Assert.Contains("This field is required", errors);
            Assert.Contains("A number above zero", errors);
            Assert.DoesNotContain("CustomsResultPopupView", errors);

            Screen.Type("PRICE", "10000");
            Screen.Tap("EUR");
            Screen.Type("ENGINE VOLUME", "2000");
            Screen.Tap("YEAR OF MANUFACTURE");
            Screen.Tap("^" + (System.DateTime.Today.Year - 11) + "$");
            string result = Screen.Tap("CALCULATE");
            // For a price of 10000 EUR, import duty is 1000 (10%) and excise is 1000. VAT is 20%
            // of 10000 + 1000 + 1000 = 2400. Costs are 1000 + 1000 + 2400 = 4400, and the cleared
            // cost is 10000 + 4400 = 14400.
            Assert.Contains("VAT 2400.00 EUR", result);
            Assert.Contains("IMPORT DUTY 1000.00 EUR", result);
            Assert.Contains("EXCISE DUTY 1000.00 EUR", result);
            Assert.Contains("CUSTOMS CLEARANCE COSTS 4400.00 EUR", result);
            Assert.Contains("CLEARED CAR COST 14400.00 EUR", result);
            Assert.DoesNotContain("CustomsResultPopupView", Screen.Back());

            Screen.Tap("Electric");
            Assert.Contains("BATTERY CAPACITY, KWH", Screen.Type("BATTERY", "60"));
            Assert.Contains("EXCISE DUTY 60.00 EUR", Screen.Tap("CALCULATE"));
        }

        /// <summary>
        /// The petrol pair 3000/3001 and the diesel pair 3500/3501 sit on each side of a volume
        /// step where the expected excise jumps. Years 2010 and 1990 both giving 1500 show that
        /// greater age stops raising it.
        /// </summary>
        [Theory]
        [InlineData(EngineType.Petrol, 3000, 2015, 1500)]
        [InlineData(EngineType.Petrol, 3001, 2015, 3001)]
        [InlineData(EngineType.Diesel, 3500, 2015, 2625)]
        [InlineData(EngineType.Diesel, 3501, 2015, 5251.5)]
        [InlineData(EngineType.Petrol, 2000, 2025, 100)]
        [InlineData(EngineType.Petrol, 2000, 2010, 1500)]
        [InlineData(EngineType.Petrol, 2000, 1990, 1500)]
        [InlineData(EngineType.Electric, 60, 2015, 60)]
        [InlineData(EngineType.Hybrid, 1800, 2015, 100)]
        public void ExciseFollowsEngineVolumeAndAge(EngineType engineType, double engineVolume, int year, double excise)
        {
            Assert.Equal((decimal)excise, CustomsCalculator.ExciseInEuro(engineType, (decimal)engineVolume, year, 2026));
        }

        [Fact]
        public void ExciseIsTurnedIntoThePriceCurrency()
        {
            var payments = CustomsCalculator.Calculate(100000, EngineType.Petrol, 2000, 2015, 2026, 1, 48.25m);
            // Excise is 1000 EUR times 48.25 = 48250. VAT is 20% of 100000 + 10000 + 48250 =
            // 158250, which gives 31650, and the three payments sum to 89900.
            Assert.Equal(48250, payments.ExciseDuty);
            Assert.Equal(10000, payments.ImportDuty);
            Assert.Equal(31650, payments.Vat);
            Assert.Equal(89900, payments.CustomsClearanceCosts);
            Assert.Equal(189900, payments.ClearedCarsCost);
        }
    }
}
