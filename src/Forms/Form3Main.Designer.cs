namespace EvviTor.Forms
{
    partial class Form3Main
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LoadSettingsButton = new System.Windows.Forms.Button();
            this.SaveSettingsButton = new System.Windows.Forms.Button();
            this.SelectionGroupBox = new System.Windows.Forms.GroupBox();
            this.ExportModelCheckBox = new System.Windows.Forms.CheckBox();
            this.RvtCheckBox = new System.Windows.Forms.CheckBox();
            this.IfcCheckBox = new System.Windows.Forms.CheckBox();
            this.NwcCheckBox = new System.Windows.Forms.CheckBox();
            this.ModelCleanupCheckBox = new System.Windows.Forms.CheckBox();
            this.ModelCleanupSettingsButton = new System.Windows.Forms.Button();
            this.AddRevisionCheckBox = new System.Windows.Forms.CheckBox();
            this.RevisionGroupBox = new System.Windows.Forms.GroupBox();
            this.CoverSheetLabel = new System.Windows.Forms.Label();
            this.CoverSheetComboBox = new System.Windows.Forms.ComboBox();
            this.NumberingLabel = new System.Windows.Forms.Label();
            this.RevisionNumberingComboBox = new System.Windows.Forms.ComboBox();
            this.DescriptionLabel = new System.Windows.Forms.Label();
            this.RevisionDescriptionTextBox = new System.Windows.Forms.TextBox();
            this.IssuedToLabel = new System.Windows.Forms.Label();
            this.RevisionIssuedToTextBox = new System.Windows.Forms.TextBox();
            this.IssuedByLabel = new System.Windows.Forms.Label();
            this.RevisionIssuedByTextBox = new System.Windows.Forms.TextBox();
            this.DateLabel = new System.Windows.Forms.Label();
            this.RevisionDateTextBox = new System.Windows.Forms.TextBox();
            this.SaveLocationLabel = new System.Windows.Forms.Label();
            this.SaveLocationTextBox = new System.Windows.Forms.TextBox();
            this.BrowseButton = new System.Windows.Forms.Button();
            this.FileNameLabel = new System.Windows.Forms.Label();
            this.FileNameTextBox = new System.Windows.Forms.TextBox();
            this.FileNameKeyComboBox = new System.Windows.Forms.ComboBox();
            this.AddKeyButton = new System.Windows.Forms.Button();
            this.ContinueButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.SelectionGroupBox.SuspendLayout();
            this.RevisionGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // LoadSettingsButton
            // 
            this.LoadSettingsButton.Location = new System.Drawing.Point(12, 12);
            this.LoadSettingsButton.Name = "LoadSettingsButton";
            this.LoadSettingsButton.Size = new System.Drawing.Size(91, 39);
            this.LoadSettingsButton.TabIndex = 0;
            this.LoadSettingsButton.Text = "Load Export Settings";
            this.LoadSettingsButton.UseVisualStyleBackColor = true;
            this.LoadSettingsButton.Click += new System.EventHandler(this.LoadSettingsButton_Click);
            // 
            // SaveSettingsButton
            // 
            this.SaveSettingsButton.Location = new System.Drawing.Point(12, 57);
            this.SaveSettingsButton.Name = "SaveSettingsButton";
            this.SaveSettingsButton.Size = new System.Drawing.Size(91, 39);
            this.SaveSettingsButton.TabIndex = 1;
            this.SaveSettingsButton.Text = "Save Export Settings";
            this.SaveSettingsButton.UseVisualStyleBackColor = true;
            this.SaveSettingsButton.Click += new System.EventHandler(this.SaveSettingsButton_Click);
            // 
            // SelectionGroupBox
            // 
            this.SelectionGroupBox.Controls.Add(this.AddRevisionCheckBox);
            this.SelectionGroupBox.Controls.Add(this.ModelCleanupSettingsButton);
            this.SelectionGroupBox.Controls.Add(this.ModelCleanupCheckBox);
            this.SelectionGroupBox.Controls.Add(this.NwcCheckBox);
            this.SelectionGroupBox.Controls.Add(this.IfcCheckBox);
            this.SelectionGroupBox.Controls.Add(this.RvtCheckBox);
            this.SelectionGroupBox.Controls.Add(this.ExportModelCheckBox);
            this.SelectionGroupBox.Location = new System.Drawing.Point(110, 12);
            this.SelectionGroupBox.Name = "SelectionGroupBox";
            this.SelectionGroupBox.Size = new System.Drawing.Size(213, 150);
            this.SelectionGroupBox.TabIndex = 2;
            this.SelectionGroupBox.TabStop = false;
            this.SelectionGroupBox.Text = "Export Selection";
            // 
            // ExportModelCheckBox
            // 
            this.ExportModelCheckBox.AutoSize = true;
            this.ExportModelCheckBox.Location = new System.Drawing.Point(6, 25);
            this.ExportModelCheckBox.Name = "ExportModelCheckBox";
            this.ExportModelCheckBox.Size = new System.Drawing.Size(88, 17);
            this.ExportModelCheckBox.TabIndex = 3;
            this.ExportModelCheckBox.Text = "Export Model";
            this.ExportModelCheckBox.UseVisualStyleBackColor = true;
            // 
            // RvtCheckBox
            // 
            this.RvtCheckBox.AutoSize = true;
            this.RvtCheckBox.Location = new System.Drawing.Point(22, 48);
            this.RvtCheckBox.Name = "RvtCheckBox";
            this.RvtCheckBox.Size = new System.Drawing.Size(48, 17);
            this.RvtCheckBox.TabIndex = 4;
            this.RvtCheckBox.Text = "RVT";
            this.RvtCheckBox.UseVisualStyleBackColor = true;
            // 
            // IfcCheckBox
            // 
            this.IfcCheckBox.AutoSize = true;
            this.IfcCheckBox.Location = new System.Drawing.Point(76, 48);
            this.IfcCheckBox.Name = "IfcCheckBox";
            this.IfcCheckBox.Size = new System.Drawing.Size(43, 17);
            this.IfcCheckBox.TabIndex = 5;
            this.IfcCheckBox.Text = "IFC";
            this.IfcCheckBox.UseVisualStyleBackColor = true;
            // 
            // NwcCheckBox
            // 
            this.NwcCheckBox.AutoSize = true;
            this.NwcCheckBox.Location = new System.Drawing.Point(125, 48);
            this.NwcCheckBox.Name = "NwcCheckBox";
            this.NwcCheckBox.Size = new System.Drawing.Size(50, 17);
            this.NwcCheckBox.TabIndex = 6;
            this.NwcCheckBox.Text = "NWC";
            this.NwcCheckBox.UseVisualStyleBackColor = true;
            // 
            // ModelCleanupCheckBox
            // 
            this.ModelCleanupCheckBox.AutoSize = true;
            this.ModelCleanupCheckBox.Location = new System.Drawing.Point(6, 83);
            this.ModelCleanupCheckBox.Name = "ModelCleanupCheckBox";
            this.ModelCleanupCheckBox.Size = new System.Drawing.Size(100, 17);
            this.ModelCleanupCheckBox.TabIndex = 7;
            this.ModelCleanupCheckBox.Text = "Model Clean-up";
            this.ModelCleanupCheckBox.UseVisualStyleBackColor = true;
            // 
            // ModelCleanupSettingsButton
            // 
            this.ModelCleanupSettingsButton.Location = new System.Drawing.Point(120, 79);
            this.ModelCleanupSettingsButton.Name = "ModelCleanupSettingsButton";
            this.ModelCleanupSettingsButton.Size = new System.Drawing.Size(75, 23);
            this.ModelCleanupSettingsButton.TabIndex = 8;
            this.ModelCleanupSettingsButton.Text = "Settings";
            this.ModelCleanupSettingsButton.UseVisualStyleBackColor = true;
            this.ModelCleanupSettingsButton.Click += new System.EventHandler(this.ModelCleanupSettingsButton_Click);
            // 
            // AddRevisionCheckBox
            // 
            this.AddRevisionCheckBox.AutoSize = true;
            this.AddRevisionCheckBox.Location = new System.Drawing.Point(6, 112);
            this.AddRevisionCheckBox.Name = "AddRevisionCheckBox";
            this.AddRevisionCheckBox.Size = new System.Drawing.Size(89, 17);
            this.AddRevisionCheckBox.TabIndex = 9;
            this.AddRevisionCheckBox.Text = "Add Revision";
            this.AddRevisionCheckBox.UseVisualStyleBackColor = true;
            // 
            // RevisionGroupBox
            // 
            this.RevisionGroupBox.Controls.Add(this.RevisionDateTextBox);
            this.RevisionGroupBox.Controls.Add(this.DateLabel);
            this.RevisionGroupBox.Controls.Add(this.RevisionIssuedByTextBox);
            this.RevisionGroupBox.Controls.Add(this.IssuedByLabel);
            this.RevisionGroupBox.Controls.Add(this.RevisionIssuedToTextBox);
            this.RevisionGroupBox.Controls.Add(this.IssuedToLabel);
            this.RevisionGroupBox.Controls.Add(this.RevisionDescriptionTextBox);
            this.RevisionGroupBox.Controls.Add(this.DescriptionLabel);
            this.RevisionGroupBox.Controls.Add(this.RevisionNumberingComboBox);
            this.RevisionGroupBox.Controls.Add(this.NumberingLabel);
            this.RevisionGroupBox.Controls.Add(this.CoverSheetComboBox);
            this.RevisionGroupBox.Controls.Add(this.CoverSheetLabel);
            this.RevisionGroupBox.Location = new System.Drawing.Point(335, 12);
            this.RevisionGroupBox.Name = "RevisionGroupBox";
            this.RevisionGroupBox.Size = new System.Drawing.Size(260, 186);
            this.RevisionGroupBox.TabIndex = 10;
            this.RevisionGroupBox.TabStop = false;
            this.RevisionGroupBox.Text = "Revision";
            // 
            // CoverSheetLabel
            // 
            this.CoverSheetLabel.AutoSize = true;
            this.CoverSheetLabel.Location = new System.Drawing.Point(6, 25);
            this.CoverSheetLabel.Name = "CoverSheetLabel";
            this.CoverSheetLabel.Size = new System.Drawing.Size(63, 13);
            this.CoverSheetLabel.TabIndex = 11;
            this.CoverSheetLabel.Text = "Cover sheet";
            // 
            // CoverSheetComboBox
            // 
            this.CoverSheetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CoverSheetComboBox.FormattingEnabled = true;
            this.CoverSheetComboBox.Location = new System.Drawing.Point(90, 22);
            this.CoverSheetComboBox.Name = "CoverSheetComboBox";
            this.CoverSheetComboBox.Size = new System.Drawing.Size(160, 21);
            this.CoverSheetComboBox.TabIndex = 12;
            this.CoverSheetComboBox.SelectedIndexChanged += new System.EventHandler(this.CoverSheetComboBox_SelectedIndexChanged);
            // 
            // NumberingLabel
            // 
            this.NumberingLabel.AutoSize = true;
            this.NumberingLabel.Location = new System.Drawing.Point(6, 52);
            this.NumberingLabel.Name = "NumberingLabel";
            this.NumberingLabel.Size = new System.Drawing.Size(56, 13);
            this.NumberingLabel.TabIndex = 13;
            this.NumberingLabel.Text = "Numbering";
            // 
            // RevisionNumberingComboBox
            // 
            this.RevisionNumberingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RevisionNumberingComboBox.FormattingEnabled = true;
            this.RevisionNumberingComboBox.Location = new System.Drawing.Point(90, 49);
            this.RevisionNumberingComboBox.Name = "RevisionNumberingComboBox";
            this.RevisionNumberingComboBox.Size = new System.Drawing.Size(160, 21);
            this.RevisionNumberingComboBox.TabIndex = 14;
            // 
            // DescriptionLabel
            // 
            this.DescriptionLabel.AutoSize = true;
            this.DescriptionLabel.Location = new System.Drawing.Point(6, 79);
            this.DescriptionLabel.Name = "DescriptionLabel";
            this.DescriptionLabel.Size = new System.Drawing.Size(60, 13);
            this.DescriptionLabel.TabIndex = 15;
            this.DescriptionLabel.Text = "Description";
            // 
            // RevisionDescriptionTextBox
            // 
            this.RevisionDescriptionTextBox.Location = new System.Drawing.Point(90, 76);
            this.RevisionDescriptionTextBox.Name = "RevisionDescriptionTextBox";
            this.RevisionDescriptionTextBox.Size = new System.Drawing.Size(160, 20);
            this.RevisionDescriptionTextBox.TabIndex = 16;
            // 
            // IssuedToLabel
            // 
            this.IssuedToLabel.AutoSize = true;
            this.IssuedToLabel.Location = new System.Drawing.Point(6, 105);
            this.IssuedToLabel.Name = "IssuedToLabel";
            this.IssuedToLabel.Size = new System.Drawing.Size(50, 13);
            this.IssuedToLabel.TabIndex = 17;
            this.IssuedToLabel.Text = "Issued to";
            // 
            // RevisionIssuedToTextBox
            // 
            this.RevisionIssuedToTextBox.Location = new System.Drawing.Point(90, 102);
            this.RevisionIssuedToTextBox.Name = "RevisionIssuedToTextBox";
            this.RevisionIssuedToTextBox.Size = new System.Drawing.Size(160, 20);
            this.RevisionIssuedToTextBox.TabIndex = 18;
            // 
            // IssuedByLabel
            // 
            this.IssuedByLabel.AutoSize = true;
            this.IssuedByLabel.Location = new System.Drawing.Point(6, 131);
            this.IssuedByLabel.Name = "IssuedByLabel";
            this.IssuedByLabel.Size = new System.Drawing.Size(51, 13);
            this.IssuedByLabel.TabIndex = 19;
            this.IssuedByLabel.Text = "Issued by";
            // 
            // RevisionIssuedByTextBox
            // 
            this.RevisionIssuedByTextBox.Location = new System.Drawing.Point(90, 128);
            this.RevisionIssuedByTextBox.Name = "RevisionIssuedByTextBox";
            this.RevisionIssuedByTextBox.Size = new System.Drawing.Size(160, 20);
            this.RevisionIssuedByTextBox.TabIndex = 20;
            // 
            // DateLabel
            // 
            this.DateLabel.AutoSize = true;
            this.DateLabel.Location = new System.Drawing.Point(6, 157);
            this.DateLabel.Name = "DateLabel";
            this.DateLabel.Size = new System.Drawing.Size(30, 13);
            this.DateLabel.TabIndex = 21;
            this.DateLabel.Text = "Date";
            // 
            // RevisionDateTextBox
            // 
            this.RevisionDateTextBox.Location = new System.Drawing.Point(90, 154);
            this.RevisionDateTextBox.Name = "RevisionDateTextBox";
            this.RevisionDateTextBox.Size = new System.Drawing.Size(160, 20);
            this.RevisionDateTextBox.TabIndex = 22;
            // 
            // SaveLocationLabel
            // 
            this.SaveLocationLabel.AutoSize = true;
            this.SaveLocationLabel.Location = new System.Drawing.Point(12, 228);
            this.SaveLocationLabel.Name = "SaveLocationLabel";
            this.SaveLocationLabel.Size = new System.Drawing.Size(73, 13);
            this.SaveLocationLabel.TabIndex = 23;
            this.SaveLocationLabel.Text = "Save location";
            // 
            // SaveLocationTextBox
            // 
            this.SaveLocationTextBox.Location = new System.Drawing.Point(110, 225);
            this.SaveLocationTextBox.Name = "SaveLocationTextBox";
            this.SaveLocationTextBox.Size = new System.Drawing.Size(404, 20);
            this.SaveLocationTextBox.TabIndex = 24;
            // 
            // BrowseButton
            // 
            this.BrowseButton.Location = new System.Drawing.Point(520, 223);
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.Size = new System.Drawing.Size(75, 23);
            this.BrowseButton.TabIndex = 25;
            this.BrowseButton.Text = "Browse...";
            this.BrowseButton.UseVisualStyleBackColor = true;
            this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // FileNameLabel
            // 
            this.FileNameLabel.AutoSize = true;
            this.FileNameLabel.Location = new System.Drawing.Point(12, 257);
            this.FileNameLabel.Name = "FileNameLabel";
            this.FileNameLabel.Size = new System.Drawing.Size(52, 13);
            this.FileNameLabel.TabIndex = 26;
            this.FileNameLabel.Text = "File name";
            // 
            // FileNameTextBox
            // 
            this.FileNameTextBox.Location = new System.Drawing.Point(110, 254);
            this.FileNameTextBox.Name = "FileNameTextBox";
            this.FileNameTextBox.Size = new System.Drawing.Size(485, 20);
            this.FileNameTextBox.TabIndex = 27;
            // 
            // FileNameKeyComboBox
            // 
            this.FileNameKeyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FileNameKeyComboBox.FormattingEnabled = true;
            this.FileNameKeyComboBox.Location = new System.Drawing.Point(110, 282);
            this.FileNameKeyComboBox.Name = "FileNameKeyComboBox";
            this.FileNameKeyComboBox.Size = new System.Drawing.Size(404, 21);
            this.FileNameKeyComboBox.TabIndex = 28;
            // 
            // AddKeyButton
            // 
            this.AddKeyButton.Location = new System.Drawing.Point(520, 281);
            this.AddKeyButton.Name = "AddKeyButton";
            this.AddKeyButton.Size = new System.Drawing.Size(75, 23);
            this.AddKeyButton.TabIndex = 29;
            this.AddKeyButton.Text = "Add";
            this.AddKeyButton.UseVisualStyleBackColor = true;
            this.AddKeyButton.Click += new System.EventHandler(this.AddKeyButton_Click);
            // 
            // ContinueButton
            // 
            this.ContinueButton.Location = new System.Drawing.Point(439, 320);
            this.ContinueButton.Name = "ContinueButton";
            this.ContinueButton.Size = new System.Drawing.Size(75, 23);
            this.ContinueButton.TabIndex = 30;
            this.ContinueButton.Text = "Continue";
            this.ContinueButton.UseVisualStyleBackColor = true;
            this.ContinueButton.Click += new System.EventHandler(this.ContinueButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(520, 320);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 31;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // Form3Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(607, 355);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.ContinueButton);
            this.Controls.Add(this.AddKeyButton);
            this.Controls.Add(this.FileNameKeyComboBox);
            this.Controls.Add(this.FileNameTextBox);
            this.Controls.Add(this.FileNameLabel);
            this.Controls.Add(this.BrowseButton);
            this.Controls.Add(this.SaveLocationTextBox);
            this.Controls.Add(this.SaveLocationLabel);
            this.Controls.Add(this.RevisionGroupBox);
            this.Controls.Add(this.SelectionGroupBox);
            this.Controls.Add(this.SaveSettingsButton);
            this.Controls.Add(this.LoadSettingsButton);
            this.Icon = global::EvviTor.Properties.Resources.logo;
            this.Name = "Form3Main";
            this.Text = "Model Exporter";
            this.SelectionGroupBox.ResumeLayout(false);
            this.SelectionGroupBox.PerformLayout();
            this.RevisionGroupBox.ResumeLayout(false);
            this.RevisionGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button LoadSettingsButton;
        private System.Windows.Forms.Button SaveSettingsButton;
        private System.Windows.Forms.GroupBox SelectionGroupBox;
        private System.Windows.Forms.CheckBox ExportModelCheckBox;
        private System.Windows.Forms.CheckBox RvtCheckBox;
        private System.Windows.Forms.CheckBox IfcCheckBox;
        private System.Windows.Forms.CheckBox NwcCheckBox;
        private System.Windows.Forms.CheckBox ModelCleanupCheckBox;
        private System.Windows.Forms.Button ModelCleanupSettingsButton;
        private System.Windows.Forms.CheckBox AddRevisionCheckBox;
        private System.Windows.Forms.GroupBox RevisionGroupBox;
        private System.Windows.Forms.Label CoverSheetLabel;
        private System.Windows.Forms.ComboBox CoverSheetComboBox;
        private System.Windows.Forms.Label NumberingLabel;
        private System.Windows.Forms.ComboBox RevisionNumberingComboBox;
        private System.Windows.Forms.Label DescriptionLabel;
        private System.Windows.Forms.TextBox RevisionDescriptionTextBox;
        private System.Windows.Forms.Label IssuedToLabel;
        private System.Windows.Forms.TextBox RevisionIssuedToTextBox;
        private System.Windows.Forms.Label IssuedByLabel;
        private System.Windows.Forms.TextBox RevisionIssuedByTextBox;
        private System.Windows.Forms.Label DateLabel;
        private System.Windows.Forms.TextBox RevisionDateTextBox;
        private System.Windows.Forms.Label SaveLocationLabel;
        private System.Windows.Forms.TextBox SaveLocationTextBox;
        private System.Windows.Forms.Button BrowseButton;
        private System.Windows.Forms.Label FileNameLabel;
        private System.Windows.Forms.TextBox FileNameTextBox;
        private System.Windows.Forms.ComboBox FileNameKeyComboBox;
        private System.Windows.Forms.Button AddKeyButton;
        private System.Windows.Forms.Button ContinueButton;
        private new System.Windows.Forms.Button CancelButton;
    }
}
