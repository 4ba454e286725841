// Stand-in for the maker's controls kit (TELTATRO.ControlsKit), which can't be had. It holds only
// the members of DropDownCheckBoxes that the dialogs and the AppKit Dialog stand-in call.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TELTATRO.ControlsKit
{
    /// <summary>
    /// A one-line box that shows the texts of the checked items. A click drops down a panel with
    /// one check box per item, laid out in Columns columns.
    /// </summary>
    public class DropDownCheckBoxes : Control
    {
        public enum BoxAlignment { Left, Right }

        private readonly List<CheckBox> mItems = new List<CheckBox>();
        private CheckBox mSelectAll;
        private readonly Panel mPanel = new Panel();
        private readonly ToolStripControlHost mHost;
        private readonly ToolStripDropDown mDropDown = new ToolStripDropDown();

        /// <summary>
        /// Raised whenever an item's check changes, by the person or by SetItemChecked.
        /// </summary>
        public event EventHandler ItemCheckedChanged;

        public DropDownCheckBoxes()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            mHost = new ToolStripControlHost(mPanel);
            mHost.Margin = Padding.Empty;
            mDropDown.Padding = Padding.Empty;
            mDropDown.Items.Add(mHost);
        }

        /// <summary>
        /// Whether each item's box sits left or right of its text.
        /// </summary>
        public BoxAlignment CheckBoxAlignment { get; set; }

        public int Columns { get; set; } = 1;

        /// <summary>
        /// The checked items, key to text, in the order they were added; never the select-all
        /// item.
        /// </summary>
        public Dictionary<object, string> SelectedItems
        {
            get
            {
                Dictionary<object, string> selected = new Dictionary<object, string>();

                foreach (CheckBox item in mItems)
                {
                    if (item.Checked)
                        selected.Add(item.Tag, item.Text);
                }

                return selected;
            }
        }

        /// <summary>
        /// Adds the first item: checking it checks every item, unchecking it unchecks them all.
        /// </summary>
        public void AddSelectAllItem(string text, bool isChecked)
        {
            mSelectAll = new CheckBox { Text = text, Checked = isChecked };
            mSelectAll.CheckedChanged += delegate
            {
                foreach (CheckBox item in mItems)
                    item.Checked = mSelectAll.Checked;
            };
        }

        public void AddItem(string text, object key, bool isChecked)
        {
            CheckBox item = new CheckBox { Text = text, Tag = key, Checked = isChecked };
            item.CheckedChanged += ItemChanged;
            mItems.Add(item);
            Invalidate();
        }

        /// <summary>
        /// Checks or unchecks the item with that key; a key that no item has is ignored.
        /// </summary>
        public void SetItemChecked(object key, bool isChecked)
        {
            foreach (CheckBox item in mItems)
            {
                if (item.Tag.Equals(key))
                    item.Checked = isChecked;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            if (Enabled)
            {
                LayOutItems();
                mDropDown.Show(this, 0, Height);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle button = new Rectangle(Width - 18, 2, 16, Height - 4);

            e.Graphics.FillRectangle(Enabled ? SystemBrushes.Window : SystemBrushes.Control, ClientRectangle);
            ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Sunken);
            TextRenderer.DrawText(e.Graphics, string.Join(", ", SelectedItems.Values), Font,
                                  new Rectangle(3, 0, button.Left - 3, Height),
                                  Enabled ? SystemColors.WindowText : SystemColors.GrayText,
                                  TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            ControlPaint.DrawComboButton(e.Graphics, button, Enabled ? ButtonState.Normal : ButtonState.Inactive);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                mDropDown.Dispose();

            base.Dispose(disposing);
        }

        private void ItemChanged(object sender, EventArgs e)
        {
            Invalidate();
            ItemCheckedChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Puts the select-all item and then the items into a grid of Columns columns, each cell
        /// as large as the largest item, the panel at least as wide as the box.
        /// </summary>
        private void LayOutItems()
        {
            List<CheckBox> boxes = new List<CheckBox>();
            if (mSelectAll != null)
                boxes.Add(mSelectAll);
            boxes.AddRange(mItems);

            mPanel.Font = Font;
            mPanel.Controls.Clear();
            mPanel.Controls.AddRange(boxes.ToArray());

            Size cell = new Size(Width / Columns, 0);
            foreach (CheckBox box in boxes)
            {
                box.AutoSize = true;
                cell = new Size(Math.Max(cell.Width, box.PreferredSize.Width), Math.Max(cell.Height, box.PreferredSize.Height));
            }

            for (int i = 0; i < boxes.Count; i++)
            {
                boxes[i].AutoSize = false;
                boxes[i].CheckAlign = CheckBoxAlignment == BoxAlignment.Left ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleRight;
                boxes[i].Bounds = new Rectangle(new Point(i % Columns * cell.Width, i / Columns * cell.Height), cell);
            }

            mPanel.Size = new Size(Columns * cell.Width, (boxes.Count + Columns - 1) / Columns * cell.Height);
            mHost.Size = mPanel.Size;
        }
    }
}
