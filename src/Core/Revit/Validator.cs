using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex.Core.Revit
{
    /// <summary>
    /// The rules of a dialog: each yields null when it passes and a message when it fails.
    /// <see cref="Check"/> shows each failing message beside its control and tells whether no
    /// error is left.
    /// </summary>
    internal sealed class Validator
    {
        private readonly Control owner;
        private readonly DXErrorProvider errorProvider = new DXErrorProvider();
        private readonly List<(Control Control, Func<string> Check, ErrorType Type)> rules = new List<(Control, Func<string>, ErrorType)>();

        internal Validator(Control owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Starts the rules of an editor; with a label the editor must not be empty, and the
        /// label names it.
        /// </summary>
        internal EditorRule<T> Validate<T>(T editor, LabelControl label) where T : Control
        {
            var rule = new EditorRule<T>(this, editor);
            if (label != null)
            {
                rule.Rule(control => string.IsNullOrWhiteSpace(control.Text) ? label.Text : null, ErrorType.Critical);
            }
            return rule;
        }

        internal EditorRule<T> RegisterEditor<T>(T editor, LabelControl label) where T : Control => Validate(editor, label);

        /// <summary>
        /// Fails with the first row error of the grid's rows of the given type.
        /// </summary>
        internal void RegisterGridView<TRow>(GridView view, string caption)
        {
            Add(owner, () => Enumerable.Range(0, view.DataRowCount).Select(view.GetRow).OfType<TRow>().OfType<IDataErrorInfo>()
                .Select(row => row.Error).FirstOrDefault(error => !string.IsNullOrEmpty(error)), ErrorType.Critical);
        }

        /// <summary>
        /// A rule of the whole dialog: the message it yields, or null.
        /// </summary>
        internal void Rule(Func<string> check) => Add(owner, check, ErrorType.Critical);

        internal void AddRule(Func<bool> isValid, string message) => Add(owner, () => isValid() ? null : message, ErrorType.Critical);

        internal void Add(Control control, Func<string> check, ErrorType type)
        {
            rules.Add((control, check, type));
        }

        /// <summary>
        /// Runs every rule, shows the messages and tells whether none is critical.
        /// </summary>
        internal bool Check()
        {
            errorProvider.ClearErrors();
            bool valid = true;
            foreach (var rule in rules)
            {
                string message = rule.Check();
                if (string.IsNullOrEmpty(message) || !string.IsNullOrEmpty(errorProvider.GetError(rule.Control)))
                {
                    continue;
                }
                errorProvider.SetError(rule.Control, message, rule.Type);
                if (rule.Type != ErrorType.Warning && rule.Type != ErrorType.Information)
                {
                    valid = false;
                }
            }
            return valid;
        }

        /// <summary>
        /// The first message of a failing rule, or null.
        /// </summary>
        internal string GetMessage() => rules.Select(rule => rule.Check()).FirstOrDefault(message => !string.IsNullOrEmpty(message));

        internal EditorRule<T> AddTextEdit<T>(T editor, LabelControl label) where T : Control => Validate(editor, label);

        internal void AddCustomRule(Func<bool> isValid, string message) => AddRule(isValid, message);
    }

    /// <summary>
    /// The rules of one editor; <see cref="When"/> limits all of them to a condition.
    /// </summary>
    internal sealed class EditorRule<T> where T : Control
    {
        private readonly Validator validator;
        private readonly T editor;
        private Func<bool> condition;

        internal EditorRule(Validator validator, T editor)
        {
            this.validator = validator;
            this.editor = editor;
        }

        internal EditorRule<T> Rule(Func<T, string> check, ErrorType errorType)
        {
            validator.Add(editor, () => condition == null || condition() ? check(editor) : null, errorType);
            return this;
        }

        internal EditorRule<T> WithRule(Func<T, string> check, ErrorType errorType) => Rule(check, errorType);

        /// <summary>
        /// The text must be a number (or, when not required, may be empty); the message is the
        /// field's name.
        /// </summary>
        internal EditorRule<T> IsNumber(bool required, string fieldName)
        {
            return Rule(control => string.IsNullOrWhiteSpace(control.Text)
                ? (required ? fieldName : null)
                : double.TryParse(control.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out _) ? null : fieldName, ErrorType.Critical);
        }

        internal EditorRule<T> When(Func<bool> condition)
        {
            this.condition = condition;
            return this;
        }

        /// <summary>
        /// Limits the rules to when the check box is in the given state.
        /// </summary>
        internal EditorRule<T> ValidateIf(CheckEdit checkEdit, bool isChecked) => When(() => checkEdit.Checked == isChecked);
    }
}
