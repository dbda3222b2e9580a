using System;
using Drive.Client.Models.Calculator;

namespace Drive.Client.Services.Calculator
{
    /// <summary>
    /// Customs payments for a used passenger car (Ukrainian Tax and Customs Codes): import duty, excise and VAT.
    /// </summary>
    public static class CustomsCalculator
    {
        /// <param name="customsValue">The car's price, in the currency whose rate (UAH per unit) is currencyRate.</param>
        /// <param name="engineVolume">cm3; kWh of battery capacity for an electric car.</param>
        /// <param name="euroRate">UAH per euro: the excise is set in euro.</param>
        public static CustomsPayments Calculate(decimal customsValue, EngineType engineType, decimal engineVolume, int yearOfManufacture, int thisYear, decimal currencyRate, decimal euroRate)
        {
            decimal exciseInEuro = ExciseInEuro(engineType, engineVolume, yearOfManufacture, thisYear);
            var payments = new CustomsPayments
            {
                ImportDuty = customsValue * 0.1m,
                ExciseDuty = exciseInEuro * euroRate / currencyRate,
            };
            payments.Vat = (customsValue + payments.ImportDuty + payments.ExciseDuty) * 0.2m;
            payments.ClearedCarsCost = customsValue + payments.CustomsClearanceCosts;
            return payments;
        }

        public static decimal ExciseInEuro(EngineType engineType, decimal engineVolume, int yearOfManufacture, int thisYear)
        {
            // Full calendar years from the year of manufacture, at least 1, at most 15.
            int ageCoefficient = Math.Min(15, Math.Max(1, thisYear - yearOfManufacture - 1));
            switch (engineType)
            {
                case EngineType.Electric:
                    return engineVolume;
                case EngineType.Hybrid:
                    return 100;
                case EngineType.Diesel:
                    return (engineVolume <= 3500 ? 75 : 150) * engineVolume / 1000 * ageCoefficient;
                default:
                    return (engineVolume <= 3000 ? 50 : 100) * engineVolume / 1000 * ageCoefficient;
            }
        }
    }
}
