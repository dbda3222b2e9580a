/*
 * Field validation for forms. A ValidationRule pairs a check with a resource key.
 * ValidatableObject runs all of its rules against Value on demand and publishes the localized
 * messages of the rules that fail. Setting Value does not validate by itself; callers run
 * Validate, and ResetValidation clears the state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Drive.Client.Helpers.Localize;
using Drive.Client.ViewModels.Base;

namespace Drive.Client.Validations
{
    public class ValidationRule<T>
    {
        private readonly Func<T, bool> _check;

        /// <summary>
        /// The message key is resolved through ResourceLoader only when the rule fails during
        /// Validate.
        /// </summary>
        public ValidationRule(Func<T, bool> check, string messageKey)
        {
            _check = check;
            MessageKey = messageKey;
        }

        public string MessageKey { get; }

        public bool Check(T value) => _check(value);
    }

    /// <summary>
    /// A value with the rules a view model gives it; Errors holds the messages of the broken ones.
    /// </summary>
    public class ValidatableObject<T> : ViewModelBase
    {
        private T _value;
        /// <summary>
        /// Starts true, so no error is shown before the first Validate.
        /// </summary>
        private bool _isValid = true;
        private List<string> _errors = new List<string>();

        public List<ValidationRule<T>> Validations { get; } = new List<ValidationRule<T>>();

        public T Value
        {
            get => _value;
            set => SetProperty(ref _value, value);
        }

        public bool IsValid
        {
            get => _isValid;
            set => SetProperty(ref _isValid, value);
        }

        public List<string> Errors
        {
            get => _errors;
            set => SetProperty(ref _errors, value);
        }

        public bool Validate()
        {
            // Every rule runs, not only those up to the first failure, and the messages keep the
            // order in which the rules were added. A fresh list is assigned each time, so the
            // reference comparison in SetProperty always sees a change and the view is notified.
            Errors = Validations.Where(rule => !rule.Check(Value)).Select(rule => ResourceLoader.Instance.GetString(rule.MessageKey)).ToList();
            IsValid = !Errors.Any();
            return IsValid;
        }

        public void ResetValidation()
        {
            Errors = new List<string>();
            IsValid = true;
        }
    }
}
