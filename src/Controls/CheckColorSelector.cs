/*
 * Pairs a check box with a clickable colour swatch whose BackColor is the stored colour; a check
 * change or a colour picked in the dialog raises SelectionChanged with the current state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrateTro.WinLaunch.Controls
{
    internal sealed partial class CheckColorSelector : UserControl
    {
        public CheckColorSelector()
        {
            InitializeComponent();
        }

        public bool Selected
        {
            get { return nameCheckBox.Checked; }
            set { nameCheckBox.Checked = value; }
        }


        public Color SelectedValue
        {
            get { return colorPictureBox.BackColor; }
            set { colorPictureBox.BackColor = value; }
        }

        /// <summary>
        /// Once set to true the box is checked and disabled; setting false does nothing, so this
        /// cannot be undone here, and the getter reports true only for that checked-and-disabled
        /// state.
        /// </summary>
        public bool ForceOn
        {
            get { return nameCheckBox.Checked && !nameCheckBox.Enabled; }
            set
            {
                if (!value) return;
                nameCheckBox.Checked = true;
                nameCheckBox.Enabled = false;
            }
        }

        private void NameCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            OnSelectionChanged(sender);
        }

        private void OnSelectionChanged(object sender)
        {
            // The sender passed on is the inner check box or picture box, not this selector.
            SelectionChanged?.Invoke(sender, new CheckColorSelectorChangedArgs
            {
                Selected = Selected,
                SelectedValue = SelectedValue
            });
        }

        private void ColorPictureBox_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves the colour unchanged and raises nothing.
            if (colorDialog.ShowDialog() != DialogResult.OK) return;
            colorPictureBox.BackColor = colorDialog.Color;
            OnSelectionChanged(sender);
        }
        public event EventHandler<CheckColorSelectorChangedArgs> SelectionChanged;

        public class CheckColorSelectorChangedArgs : EventArgs
        {
            public bool Selected { get; set; }
            public Color SelectedValue { get; set; }
        }
    }
}
