// Stand-in for the maker's application kit (TELTATRO.AppKit), which can't be had. It holds only
// the members of its Dialog base form that the two dialogs call or override.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TELTATRO.ControlsKit;

namespace TELTATRO.AppKit
{
    /// <summary>
    /// Base form of the kit's dialogs. On load it sets the captions and runs OnDialogInit, whose
    /// base hooks every child control so that a change calls OnUpdateUI; closing with OK runs
    /// OnValidateInput, which may cancel the close.
    /// </summary>
    public class Dialog : Form
    {
        /// <summary>
        /// An item added by AddList: the list shows Text and GetControl gives back Value.
        /// </summary>
        private class ListItem
        {
            public object Value;
            public string Text;

            public override string ToString()
            {
                return Text;
            }
        }

        public string HelpSystemCSHID { get; set; }

        public bool PreviewMode { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            InitLocalizedStrings();
            OnDialogInit(e);
            base.OnLoad(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            OnDialogVisible(e);
        }

        public virtual void InitLocalizedStrings()
        {
        }

        /// <summary>
        /// Hooks every child control, at any depth, then updates the UI once.
        /// </summary>
        protected virtual void OnDialogInit(EventArgs e)
        {
            HookControls(this);
            OnUpdateUI(null);
        }

        protected virtual void OnDialogVisible(EventArgs e)
        {
        }

        protected virtual bool OnControlClicked(Control c)
        {
            return false;
        }

        protected virtual void OnUpdateUI(Control c)
        {
        }

        protected virtual void OnValidateInput(CancelEventArgs e)
        {
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            if (!e.Cancel && DialogResult == DialogResult.OK)
                OnValidateInput(e);
        }

        /// <summary>
        /// A GroupBox gives the Tag of its checked direct-child RadioButton, a ComboBox the value
        /// of its selected item; null when nothing is chosen.
        /// </summary>
        protected object GetControl(Control c)
        {
            if (c is ComboBox combo)
                return combo.SelectedItem == null ? null : ((ListItem)combo.SelectedItem).Value;

            foreach (Control child in c.Controls)
            {
                if (child is RadioButton radio && radio.Checked)
                    return radio.Tag;
            }

            return null;
        }

        /// <summary>
        /// Chooses the direct-child RadioButton or the list item whose value has the same text as
        /// value, or sets a NumericUpDown to it.
        /// </summary>
        protected void SetControl(Control c, object value)
        {
            string text = value.ToString();

            if (c is NumericUpDown number)
            {
                number.Value = Convert.ToDecimal(value);
            }
            else if (c is ComboBox combo)
            {
                foreach (ListItem item in combo.Items)
                {
                    if (item.Value.ToString() == text)
                        combo.SelectedItem = item;
                }
            }
            else
            {
                foreach (Control child in c.Controls)
                {
                    if (child is RadioButton radio && Convert.ToString(radio.Tag) == text)
                        radio.Checked = true;
                }
            }
        }

        protected void AddList(ComboBox c, object value, string text)
        {
            c.Items.Add(new ListItem { Value = value, Text = text });
        }

        private void HookControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                switch (c)
                {
                    case CheckBox check: check.CheckedChanged += ControlChanged; break;
                    case RadioButton radio: radio.CheckedChanged += ControlChanged; break;
                    case NumericUpDown number: number.ValueChanged += ControlChanged; break;
                    case ComboBox combo: combo.SelectedIndexChanged += ControlChanged; break;
                    case DateTimePicker picker: picker.ValueChanged += ControlChanged; break;
                    case DropDownCheckBoxes boxes: boxes.ItemCheckedChanged += ControlChanged; break;
                    case Button button: button.Click += ControlClicked; break;
                }

                HookControls(c);
            }
        }

        private void ControlChanged(object sender, EventArgs e)
        {
            OnUpdateUI((Control)sender);
        }

        private void ControlClicked(object sender, EventArgs e)
        {
            OnControlClicked((Control)sender);
        }
    }
}
