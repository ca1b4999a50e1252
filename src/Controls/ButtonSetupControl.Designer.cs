using System.Windows.Forms;
namespace BrateTro.WinLaunch.Controls
{
    partial class ButtonSetupControl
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
            this.components = new System.ComponentModel.Container();
            this.buttonsListView = new System.Windows.Forms.ListView();
            this.buttonIconColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.itemIconSizeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.folderColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.buttonIconLocationColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.buttonIconsImageList = new System.Windows.Forms.ImageList(this.components);
            this.moveDownButton = new System.Windows.Forms.Button();
            this.moveUpButton = new System.Windows.Forms.Button();
            this.removeButton = new System.Windows.Forms.Button();
            this.newButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonsListView
            // 
            this.buttonsListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.buttonIconColumnHeader,
            this.itemIconSizeColumnHeader,
            this.folderColumnHeader,
            this.buttonIconLocationColumnHeader});
            this.buttonsListView.FullRowSelect = true;
            this.buttonsListView.HideSelection = false;
            this.buttonsListView.Location = new System.Drawing.Point(3, 3);
            this.buttonsListView.MultiSelect = false;
            this.buttonsListView.Name = "buttonsListView";
            this.buttonsListView.Size = new System.Drawing.Size(444, 349);
            this.buttonsListView.SmallImageList = this.buttonIconsImageList;
            this.buttonsListView.TabIndex = 1;
            this.buttonsListView.UseCompatibleStateImageBehavior = false;
            this.buttonsListView.View = System.Windows.Forms.View.Details;
            this.buttonsListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.ButtonsListView_ItemSelectionChanged);
            this.buttonsListView.DoubleClick += new System.EventHandler(this.ButtonsListView_DoubleClick);
            // 
            // buttonIconColumnHeader
            // 
            this.buttonIconColumnHeader.Text = "Icon";
            this.buttonIconColumnHeader.Width = 42;
            // 
            // itemIconSizeColumnHeader
            // 
            this.itemIconSizeColumnHeader.Text = "Item Icon Size";
            this.itemIconSizeColumnHeader.Width = 84;
            // 
            // folderColumnHeader
            // 
            this.folderColumnHeader.Text = "Shortcut Folder";
            this.folderColumnHeader.Width = 306;
            // 
            // buttonIconLocationColumnHeader
            // 
            this.buttonIconLocationColumnHeader.Text = "Icon Location";
            this.buttonIconLocationColumnHeader.Width = 360;
            // 
            // buttonIconsImageList
            // 
            this.buttonIconsImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.buttonIconsImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.buttonIconsImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // moveDownButton
            // 
            this.moveDownButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.moveDownButton.Location = new System.Drawing.Point(57, 358);
            this.moveDownButton.Name = "moveDownButton";
            this.moveDownButton.Size = new System.Drawing.Size(48, 23);
            this.moveDownButton.TabIndex = 4;
            this.moveDownButton.Text = "Down";
            this.moveDownButton.UseVisualStyleBackColor = true;
            this.moveDownButton.Click += new System.EventHandler(this.MoveDownButton_Click);
            // 
            // moveUpButton
            // 
            this.moveUpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.moveUpButton.Location = new System.Drawing.Point(5, 358);
            this.moveUpButton.Name = "moveUpButton";
            this.moveUpButton.Size = new System.Drawing.Size(46, 23);
            this.moveUpButton.TabIndex = 3;
            this.moveUpButton.Text = "Up";
            this.moveUpButton.UseVisualStyleBackColor = true;
            this.moveUpButton.Click += new System.EventHandler(this.MoveUpButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.removeButton.Location = new System.Drawing.Point(392, 358);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(55, 23);
            this.removeButton.TabIndex = 5;
            this.removeButton.Text = "Remove";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // 
            // newButton
            // 
            this.newButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.newButton.Location = new System.Drawing.Point(142, 358);
            this.newButton.Name = "newButton";
            this.newButton.Size = new System.Drawing.Size(53, 23);
            this.newButton.TabIndex = 6;
            this.newButton.Text = "New";
            this.newButton.UseVisualStyleBackColor = true;
            this.newButton.Click += new System.EventHandler(this.NewButton_Click);
            // 
            // ButtonSetupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.newButton);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.moveDownButton);
            this.Controls.Add(this.moveUpButton);
            this.Controls.Add(this.buttonsListView);
            this.Name = "ButtonSetupControl";
            this.Size = new System.Drawing.Size(450, 384);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView buttonsListView;
        private System.Windows.Forms.ColumnHeader buttonIconColumnHeader;
        private System.Windows.Forms.ColumnHeader itemIconSizeColumnHeader;
        private System.Windows.Forms.ColumnHeader folderColumnHeader;
        private System.Windows.Forms.ColumnHeader buttonIconLocationColumnHeader;
        private System.Windows.Forms.Button moveDownButton;
        private System.Windows.Forms.Button moveUpButton;
        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.Button newButton;
        private System.Windows.Forms.ImageList buttonIconsImageList;
    }
}
