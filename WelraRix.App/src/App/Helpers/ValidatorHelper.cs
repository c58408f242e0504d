using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace WelraRix.App.Helpers
{
    /// <summary>
    /// Puts the usual input rules on an editor through the form's validation provider.
    /// </summary>
    public static class ValidatorHelper
    {
        /// <summary>
        /// The editor must have a value.
        /// </summary>
        public static void NotEmpty(DXValidationProvider provider, Control control, string errorText = "A value is required")
        {
            var rule = new ConditionValidationRule { ConditionOperator = ConditionOperator.IsNotBlank, ErrorText = errorText, ErrorType = ErrorType.Critical };
            provider.SetValidationRule(control, rule);
        }

        /// <summary>
        /// The editor's text must be at least minLength characters long.
        /// </summary>
        public static void MinLength(DXValidationProvider provider, Control control, int minLength)
        {
            provider.SetValidationRule(control, new MinLengthRule(minLength));
        }

        private class MinLengthRule : ValidationRuleBase
        {
            private readonly int _MinLength;

            public MinLengthRule(int minLength)
            {
                _MinLength = minLength;
                ErrorText = $"Enter at least {minLength} characters";
                ErrorType = ErrorType.Critical;
            }

            public override bool Validate(Control control, object value)
            {
                return (value?.ToString() ?? "").Trim().Length >= _MinLength;
            }
        }
    }
}
