/*
 * Plain data for the customs calculator: the engine types and currencies offered, and the payments
 * it computes. CustomsResult turns a CustomsPayments into display strings, each amount with two
 * decimals and the currency code after it.
 */
using Drive.Client.Helpers.Localize;

namespace Drive.Client.Models.Calculator
{
    public enum EngineType
    {
        Petrol,
        Diesel,
        Hybrid,
        Electric
    }

    public class Currency
    {
        public string Code { get; set; }
    }

    public class EngineTypeItem
    {
        public EngineType Type { get; set; }

        /// <summary>
        /// Kept as a StringResource so that the title is read in the current language.
        /// </summary>
        public StringResource Title { get; set; }
    }

    /// <summary>
    /// What clearing a car through customs costs, in the currency of its price.
    /// </summary>
    public class CustomsPayments
    {
        public decimal ImportDuty { get; set; }

        public decimal ExciseDuty { get; set; }

        public decimal Vat { get; set; }

        /// <summary>
        /// Derived on every read, not stored; example: import 1000, excise 500 and VAT 300 give
        /// 1800.
        /// </summary>
        public decimal CustomsClearanceCosts => ImportDuty + ExciseDuty + Vat;

        /// <summary>
        /// Set by the caller; it is not derived from the other amounts here.
        /// </summary>
        public decimal ClearedCarsCost { get; set; }
    }

    /// <summary>
    /// The payments as CustomsResultPopupView shows them: two decimals and the currency's code.
    /// </summary>
    public class CustomsResult
    {
        public CustomsResult(CustomsPayments payments, string currencyCode)
        {
            // F2 rounds to two decimals in the current thread culture, which also picks the
            // decimal separator; example: 1234.5 and "EUR" give "1234.50 EUR" where the separator
            // is a point.
            string Format(decimal amount) => $"{amount:F2} {currencyCode}";
            Vat = Format(payments.Vat);
            ImportDuty = Format(payments.ImportDuty);
            ExciseDuty = Format(payments.ExciseDuty);
            CustomsClearanceCosts = Format(payments.CustomsClearanceCosts);
            ClearedCarsCost = Format(payments.ClearedCarsCost);
        }

        public string Vat { get; }

        public string ImportDuty { get; }

        public string ExciseDuty { get; }

        public string CustomsClearanceCosts { get; }

        public string ClearedCarsCost { get; }
    }
}
