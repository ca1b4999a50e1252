using System;
using System.Windows.Forms;
namespace BrateTro.WinLaunch.Controls
{
    partial class CheckDropDownSelector
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.nameCheckBox = new System.Windows.Forms.CheckBox();
            this.propertyTextsComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(-15, -15);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(80, 17);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // nameCheckBox
            // 
            this.nameCheckBox.AutoSize = true;
            this.nameCheckBox.Location = new System.Drawing.Point(3, 5);
            this.nameCheckBox.Name = "nameCheckBox";
            this.nameCheckBox.Size = new System.Drawing.Size(54, 17);
            this.nameCheckBox.TabIndex = 1;
            this.nameCheckBox.Text = "Name";
            this.nameCheckBox.UseVisualStyleBackColor = true;
            this.nameCheckBox.CheckedChanged += new System.EventHandler(this.nameCheckBox_CheckedChanged);
            // 
            // propertyTextsComboBox
            // 
            this.propertyTextsComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.propertyTextsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.propertyTextsComboBox.FormattingEnabled = true;
            this.propertyTextsComboBox.Location = new System.Drawing.Point(84, 3);
            this.propertyTextsComboBox.Name = "propertyTextsComboBox";
            this.propertyTextsComboBox.Size = new System.Drawing.Size(102, 21);
            this.propertyTextsComboBox.TabIndex = 2;
            this.propertyTextsComboBox.SelectedValueChanged += new System.EventHandler(this.propertyTextsComboBox_SelectedValueChanged);
            // 
            // CheckDropDownSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.propertyTextsComboBox);
            this.Controls.Add(this.nameCheckBox);
            this.Controls.Add(this.checkBox1);
            this.Name = "CheckDropDownSelector";
            this.Size = new System.Drawing.Size(189, 28);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private string _propertyName;
        private string[] _propertyTexts;
        private string[] _propertyValues;

        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox nameCheckBox;
        private System.Windows.Forms.ComboBox propertyTextsComboBox;

        public string PropertyName
        {
            get { return _propertyName; }
            set
            {
                _propertyName = value;
                nameCheckBox.Text = value;
            }
        }

        public string[] PropertyTexts
        {
            get
            {
                return _propertyTexts;
            }
            set
            {
                _propertyTexts = value;
                propertyTextsComboBox.Items.Clear();
                object[] items = new object[value.Length];
                value.CopyTo(items, 0);
                propertyTextsComboBox.Items.AddRange(items);
                
                propertyTextsComboBox.SelectedIndex = 0;
            }
        }

        public string[] PropertyValues
        {
            get { return _propertyValues; }
            set { _propertyValues = value; }
        }
        public CheckDropDownSelector()
        {
            InitializeComponent();
        }

        public event EventHandler SelectionChanged;

        public bool Selected
        {
            get { return nameCheckBox.Checked; }
            set { nameCheckBox.Checked = value; }
        }

        public string SelectedValue
        {
            get { return _propertyValues[propertyTextsComboBox.SelectedIndex > -1 ? propertyTextsComboBox.SelectedIndex : 0]; }
            set
            {
                var idx = 0;
                do
                {
                    if (_propertyValues[idx] == value)
                    {
                        propertyTextsComboBox.SelectedIndex = idx;
                        return;
                    }
                    ++idx;
                }
                while (idx < _propertyValues.Length);
            }
        }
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

        private void nameCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SelectionChanged?.Invoke(sender, e);
        }

        private void propertyTextsComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            SelectionChanged?.Invoke(sender, e);
        }
    }
}
