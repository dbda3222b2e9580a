using System.Text.RegularExpressions;

namespace Drive.Client.Validations
{
    public static class Rules
    {
        public static ValidationRule<string> Required() => new ValidationRule<string>(value => !string.IsNullOrWhiteSpace(value), "RequiredField");

        /// <summary>
        /// The trimmed value, in upper case, matches the pattern; an empty value matches when the pattern allows it.
        /// </summary>
        public static ValidationRule<string> Matches(string pattern, string messageKey) =>
            new ValidationRule<string>(value => Regex.IsMatch((value ?? string.Empty).Trim().ToUpperInvariant(), pattern), messageKey);

        public static ValidationRule<string> LettersOnly() => Matches(@"^\p{L}*$", "LettersOnly");
    }
}
