// Stand-in for DevExpress.XtraEditors.DXErrorProvider (not served here): DXErrorProvider (a WinForms
// ErrorProvider, which reads IDataErrorInfo from its DataSource) and DXValidationProvider, which checks each
// control against its rule and marks the controls that fail.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType
    {
        None,
        Default,
        Information,
        Warning,
        Critical,
        User1,
        User2,
        User3,
        User4,
        User5,
        User6,
        User7,
        User8,
        User9
    }

    public enum ConditionOperator
    {
        None,
        Equals,
        NotEquals,
        Between,
        NotBetween,
        Less,
        Greater,
        GreaterOrEqual,
        LessOrEqual,
        BeginsWith,
        EndsWith,
        Contains,
        NotContains,
        Like,
        NotLike,
        IsBlank,
        IsNotBlank,
        AnyOf,
        NotAnyOf
    }

    public enum ValidationMode
    {
        Default,
        Auto,
        Manual
    }

    public class DXErrorProvider : ErrorProvider
    {
        public DXErrorProvider()
        {
        }

        public DXErrorProvider(IContainer container)
            : base(container)
        {
        }

        public DXErrorProvider(ContainerControl parentControl)
            : base(parentControl)
        {
        }

        public void SetError(Control control, string errorText, ErrorType errorType)
        {
            // Every type but None shows the same WinForms error icon here, while DevExpress picks
            // a different icon for each ErrorType.
            SetError(control, errorType == ErrorType.None ? "" : errorText);
        }

        public void ClearErrors()
        {
            Clear();
        }

        public bool HasErrors
        {
            get
            {
                return ContainerControl != null && HasErrorIn(ContainerControl);
            }
        }

        private bool HasErrorIn(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (!string.IsNullOrEmpty(GetError(c)) || HasErrorIn(c))
                {
                    return true;
                }
            }
            return false;
        }
    }

    public abstract class ValidationRuleBase
    {
        public string ErrorText { get; set; } = "";
        public ErrorType ErrorType { get; set; } = ErrorType.Default;

        public abstract bool Validate(Control control, object value);
    }

    public class ConditionValidationRule : ValidationRuleBase
    {
        public ConditionValidationRule()
        {
        }

        public ConditionValidationRule(string name, ConditionOperator conditionOperator)
        {
            ConditionOperator = conditionOperator;
        }

        public ConditionOperator ConditionOperator { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public bool CaseSensitive { get; set; }

        public override bool Validate(Control control, object value)
        {
            string text = value == null || value is DBNull ? "" : Convert.ToString(value);
            string v1 = Convert.ToString(Value1) ?? "";
            StringComparison cmp = CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
            switch (ConditionOperator)
            {
                case ConditionOperator.IsNotBlank: return text.Trim().Length > 0;
                case ConditionOperator.IsBlank: return text.Trim().Length == 0;
                case ConditionOperator.Equals: return string.Equals(text, v1, cmp);
                case ConditionOperator.NotEquals: return !string.Equals(text, v1, cmp);
                case ConditionOperator.Contains: return text.IndexOf(v1, cmp) >= 0;
                case ConditionOperator.NotContains: return text.IndexOf(v1, cmp) < 0;
                case ConditionOperator.BeginsWith: return text.StartsWith(v1, cmp);
                case ConditionOperator.EndsWith: return text.EndsWith(v1, cmp);
                case ConditionOperator.Greater: return Compare(value, Value1) > 0;
                case ConditionOperator.GreaterOrEqual: return Compare(value, Value1) >= 0;
                case ConditionOperator.Less: return Compare(value, Value1) < 0;
                case ConditionOperator.LessOrEqual: return Compare(value, Value1) <= 0;
                case ConditionOperator.Between: return Compare(value, Value1) >= 0 && Compare(value, Value2) <= 0;
                case ConditionOperator.NotBetween: return Compare(value, Value1) < 0 || Compare(value, Value2) > 0;
                // Like, NotLike, AnyOf and NotAnyOf fall here as well, so this stub passes any
                // value for them, while DevExpress tests them.
                default: return true;
            }
        }

        private static int Compare(object a, object b)
        {
            decimal x, y;
            if (decimal.TryParse(Convert.ToString(a), out x) && decimal.TryParse(Convert.ToString(b), out y))
            {
                return x.CompareTo(y);
            }
            var ca = a as IComparable;
            if (ca != null && b != null && a.GetType() == b.GetType())
            {
                return ca.CompareTo(b);
            }
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
        }
    }

    public class DXValidationProvider : Component, ISupportInitialize
    {
        private readonly Dictionary<Control, ValidationRuleBase> rules = new Dictionary<Control, ValidationRuleBase>();
        private readonly ErrorProvider errors = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        private readonly List<Control> invalid = new List<Control>();

        public DXValidationProvider()
        {
        }

        public DXValidationProvider(IContainer container)
        {
            container?.Add(this);
        }

        public ValidationMode ValidationMode { get; set; }
        public bool ValidateHiddenControls { get; set; } = true;

        public event EventHandler<ValidationFailedEventArgs> ValidationFailed;
        public event EventHandler<ValidationSucceededEventArgs> ValidationSucceeded;

        public void SetValidationRule(Control control, ValidationRuleBase rule)
        {
            if (control == null)
            {
                return;
            }
            control.Validating -= Control_Validating;
            if (rule == null)
            {
                rules.Remove(control);
                RemoveControlError(control);
                return;
            }
            rules[control] = rule;
            control.Validating += Control_Validating;
        }

        public ValidationRuleBase GetValidationRule(Control control)
        {
            ValidationRuleBase rule;
            return control != null && rules.TryGetValue(control, out rule) ? rule : null;
        }

        private void Control_Validating(object sender, CancelEventArgs e)
        {
            if (ValidationMode == ValidationMode.Auto)
            {
                Validate((Control)sender);
            }
        }

        // Checks every control that has a rule; true when all pass.
        public bool Validate()
        {
            bool ok = true;
            foreach (var control in new List<Control>(rules.Keys))
            {
                ok &= Validate(control);
            }
            return ok;
        }

        public bool Validate(Control control)
        {
            ValidationRuleBase rule;
            if (control == null || !rules.TryGetValue(control, out rule))
            {
                return true;
            }
            if (!ValidateHiddenControls && !control.Visible)
            {
                RemoveControlError(control);
                return true;
            }
            var edit = control as BaseEdit;
            object value = edit != null ? edit.EditValue : control.Text;
            if (rule.Validate(control, value))
            {
                RemoveControlError(control);
                ValidationSucceeded?.Invoke(this, new ValidationSucceededEventArgs(control, value));
                return true;
            }
            if (!invalid.Contains(control))
            {
                invalid.Add(control);
            }
            // The rule's ErrorType is not read, so every failure gets the same icon; DevExpress
            // picks the icon from that ErrorType.
            errors.SetError(control, string.IsNullOrEmpty(rule.ErrorText) ? "Invalid value" : rule.ErrorText);
            ValidationFailed?.Invoke(this, new ValidationFailedEventArgs(control, value, rule.ErrorText));
            return false;
        }

        public IList<Control> GetInvalidControls()
        {
            return invalid.AsReadOnly();
        }

        public void RemoveControlError(Control control)
        {
            invalid.Remove(control);
            errors.SetError(control, "");
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                errors.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class ValidationFailedEventArgs : EventArgs
    {
        public ValidationFailedEventArgs(Control control, object value, string errorText)
        {
            InvalidControl = control;
            InvalidValue = value;
            ErrorText = errorText;
        }

        public Control InvalidControl { get; }
        public object InvalidValue { get; }
        public string ErrorText { get; set; }
    }

    public class ValidationSucceededEventArgs : EventArgs
    {
        public ValidationSucceededEventArgs(Control control, object value)
        {
            ValidControl = control;
            ValidValue = value;
        }

        public Control ValidControl { get; }
        public object ValidValue { get; }
    }
}
