// Stand-in for the host framework's row rules (Ice.Lib.ExtendedProps): a rule in force on a
// view's current row enables or disables the bound controls that its actions name.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Ice.Lib.Framework;

namespace Ice.Lib.ExtendedProps
{
    public enum RuleCondition { Equals, NotEqual }
    public enum SettingStyle { Enabled, Disabled }

    public class RowRuleDelegateArgs { }
    public delegate bool RowRuleDelegate(RowRuleDelegateArgs args);

    public class RowRule
    {
        private readonly string column;
        private readonly RuleCondition condition;
        private readonly object value;
        private readonly RowRuleDelegate test;
        internal readonly List<RuleAction> Actions = new List<RuleAction>();

        public RowRule(string column, RuleCondition condition, object value)
        {
            this.column = column;
            this.condition = condition;
            this.value = value;
        }

        public RowRule(string column, RuleCondition condition, object value, RuleAction action) : this(column, condition, value)
        {
            this.AddAction(action);
        }

        public RowRule(string column, RowRuleDelegate test, object value) { this.test = test; }

        public void AddAction(RuleAction action) { this.Actions.Add(action); }

        /// <summary>
        /// Values are compared as text. The column is one of the view's own, or OtherView.Column
        /// for the current row of another view.
        /// </summary>
        internal bool InForce(EpiDataView view)
        {
            if (this.test != null) return this.test(new RowRuleDelegateArgs());
            string name = this.column;
            if (name.Contains("."))
            {
                view = view.Trans.View(name.Split('.')[0]);
                name = name.Split('.')[1];
            }
            DataRow row = view == null ? null : view.CurrentRow;
            if (row == null) return false;
            bool equal = Convert.ToString(row[name]) == Convert.ToString(this.value);
            return this.condition == RuleCondition.Equals ? equal : !equal;
        }
    }

    public class RuleAction
    {
        internal SettingStyle Style;
        internal string[] Keys;

        /// <summary>Sets the control bound to binding ("View.Column") enabled or disabled.</summary>
        public static RuleAction AddControlSettings(EpiTransaction trans, string binding, SettingStyle style)
        {
            return new RuleAction { Style = style, Keys = new string[] { binding } };
        }

        public static RuleAction DisableColumns(EpiTransaction trans, string view, string[] columns)
        {
            return new RuleAction { Style = SettingStyle.Disabled, Keys = columns.Select(c => view + "." + c).ToArray() };
        }
    }
}
