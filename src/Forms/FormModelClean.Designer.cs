namespace EvviTor.Forms
{
    partial class FormModelClean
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
            this.DeleteViewsCheckBox = new System.Windows.Forms.CheckBox();
            this.DeleteSchedulesCheckBox = new System.Windows.Forms.CheckBox();
            this.DeleteSheetsCheckBox = new System.Windows.Forms.CheckBox();
            this.CategoriesLabel = new System.Windows.Forms.Label();
            this.CategoriesCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.RemoveOptionsCheckBox = new System.Windows.Forms.CheckBox();
            this.RemoveTemplatesCheckBox = new System.Windows.Forms.CheckBox();
            this.RemoveFiltersCheckBox = new System.Windows.Forms.CheckBox();
            this.UngroupCheckBox = new System.Windows.Forms.CheckBox();
            this.PurgeCheckBox = new System.Windows.Forms.CheckBox();
            this.RemoveLinksCheckBox = new System.Windows.Forms.CheckBox();
            this.ViewExcludeLabel = new System.Windows.Forms.Label();
            this.ViewExcludeCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.SheetExcludeLabel = new System.Windows.Forms.Label();
            this.SheetExcludeCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.ParameterLabel = new System.Windows.Forms.Label();
            this.ParameterCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.FamilyCategoryLabel = new System.Windows.Forms.Label();
            this.FamilyCategoryCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.FamilyExcludeLabel = new System.Windows.Forms.Label();
            this.FamilyExcludeCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // DeleteViewsCheckBox
            // 
            this.DeleteViewsCheckBox.AutoSize = true;
            this.DeleteViewsCheckBox.Location = new System.Drawing.Point(12, 12);
            this.DeleteViewsCheckBox.Name = "DeleteViewsCheckBox";
            this.DeleteViewsCheckBox.Size = new System.Drawing.Size(85, 17);
            this.DeleteViewsCheckBox.TabIndex = 0;
            this.DeleteViewsCheckBox.Text = "Delete Views";
            this.DeleteViewsCheckBox.UseVisualStyleBackColor = true;
            // 
            // DeleteSchedulesCheckBox
            // 
            this.DeleteSchedulesCheckBox.AutoSize = true;
            this.DeleteSchedulesCheckBox.Location = new System.Drawing.Point(12, 35);
            this.DeleteSchedulesCheckBox.Name = "DeleteSchedulesCheckBox";
            this.DeleteSchedulesCheckBox.Size = new System.Drawing.Size(107, 17);
            this.DeleteSchedulesCheckBox.TabIndex = 1;
            this.DeleteSchedulesCheckBox.Text = "Delete Schedules";
            this.DeleteSchedulesCheckBox.UseVisualStyleBackColor = true;
            // 
            // DeleteSheetsCheckBox
            // 
            this.DeleteSheetsCheckBox.AutoSize = true;
            this.DeleteSheetsCheckBox.Location = new System.Drawing.Point(12, 58);
            this.DeleteSheetsCheckBox.Name = "DeleteSheetsCheckBox";
            this.DeleteSheetsCheckBox.Size = new System.Drawing.Size(90, 17);
            this.DeleteSheetsCheckBox.TabIndex = 2;
            this.DeleteSheetsCheckBox.Text = "Delete Sheets";
            this.DeleteSheetsCheckBox.UseVisualStyleBackColor = true;
            // 
            // CategoriesLabel
            // 
            this.CategoriesLabel.AutoSize = true;
            this.CategoriesLabel.Location = new System.Drawing.Point(12, 84);
            this.CategoriesLabel.Name = "CategoriesLabel";
            this.CategoriesLabel.Size = new System.Drawing.Size(128, 13);
            this.CategoriesLabel.TabIndex = 3;
            this.CategoriesLabel.Text = "Delete these categories";
            // 
            // CategoriesCheckedListBox
            // 
            this.CategoriesCheckedListBox.CheckOnClick = true;
            this.CategoriesCheckedListBox.FormattingEnabled = true;
            this.CategoriesCheckedListBox.Location = new System.Drawing.Point(12, 100);
            this.CategoriesCheckedListBox.Name = "CategoriesCheckedListBox";
            this.CategoriesCheckedListBox.Size = new System.Drawing.Size(190, 169);
            this.CategoriesCheckedListBox.TabIndex = 4;
            // 
            // RemoveOptionsCheckBox
            // 
            this.RemoveOptionsCheckBox.AutoSize = true;
            this.RemoveOptionsCheckBox.Location = new System.Drawing.Point(12, 280);
            this.RemoveOptionsCheckBox.Name = "RemoveOptionsCheckBox";
            this.RemoveOptionsCheckBox.Size = new System.Drawing.Size(190, 17);
            this.RemoveOptionsCheckBox.TabIndex = 5;
            this.RemoveOptionsCheckBox.Text = "Remove non-primary design options";
            this.RemoveOptionsCheckBox.UseVisualStyleBackColor = true;
            // 
            // RemoveTemplatesCheckBox
            // 
            this.RemoveTemplatesCheckBox.AutoSize = true;
            this.RemoveTemplatesCheckBox.Location = new System.Drawing.Point(12, 303);
            this.RemoveTemplatesCheckBox.Name = "RemoveTemplatesCheckBox";
            this.RemoveTemplatesCheckBox.Size = new System.Drawing.Size(170, 17);
            this.RemoveTemplatesCheckBox.TabIndex = 6;
            this.RemoveTemplatesCheckBox.Text = "Remove unused view templates";
            this.RemoveTemplatesCheckBox.UseVisualStyleBackColor = true;
            // 
            // RemoveFiltersCheckBox
            // 
            this.RemoveFiltersCheckBox.AutoSize = true;
            this.RemoveFiltersCheckBox.Location = new System.Drawing.Point(12, 326);
            this.RemoveFiltersCheckBox.Name = "RemoveFiltersCheckBox";
            this.RemoveFiltersCheckBox.Size = new System.Drawing.Size(125, 17);
            this.RemoveFiltersCheckBox.TabIndex = 7;
            this.RemoveFiltersCheckBox.Text = "Remove unused filters";
            this.RemoveFiltersCheckBox.UseVisualStyleBackColor = true;
            // 
            // UngroupCheckBox
            // 
            this.UngroupCheckBox.AutoSize = true;
            this.UngroupCheckBox.Location = new System.Drawing.Point(12, 349);
            this.UngroupCheckBox.Name = "UngroupCheckBox";
            this.UngroupCheckBox.Size = new System.Drawing.Size(98, 17);
            this.UngroupCheckBox.TabIndex = 8;
            this.UngroupCheckBox.Text = "Ungroup groups";
            this.UngroupCheckBox.UseVisualStyleBackColor = true;
            // 
            // PurgeCheckBox
            // 
            this.PurgeCheckBox.AutoSize = true;
            this.PurgeCheckBox.Location = new System.Drawing.Point(12, 372);
            this.PurgeCheckBox.Name = "PurgeCheckBox";
            this.PurgeCheckBox.Size = new System.Drawing.Size(175, 17);
            this.PurgeCheckBox.TabIndex = 9;
            this.PurgeCheckBox.Text = "Purge unused families and types";
            this.PurgeCheckBox.UseVisualStyleBackColor = true;
            // 
            // RemoveLinksCheckBox
            // 
            this.RemoveLinksCheckBox.AutoSize = true;
            this.RemoveLinksCheckBox.Location = new System.Drawing.Point(12, 395);
            this.RemoveLinksCheckBox.Name = "RemoveLinksCheckBox";
            this.RemoveLinksCheckBox.Size = new System.Drawing.Size(90, 17);
            this.RemoveLinksCheckBox.TabIndex = 10;
            this.RemoveLinksCheckBox.Text = "Remove links";
            this.RemoveLinksCheckBox.UseVisualStyleBackColor = true;
            // 
            // ViewExcludeLabel
            // 
            this.ViewExcludeLabel.AutoSize = true;
            this.ViewExcludeLabel.Location = new System.Drawing.Point(214, 12);
            this.ViewExcludeLabel.Name = "ViewExcludeLabel";
            this.ViewExcludeLabel.Size = new System.Drawing.Size(72, 13);
            this.ViewExcludeLabel.TabIndex = 11;
            this.ViewExcludeLabel.Text = "Views to keep";
            // 
            // ViewExcludeCheckedListBox
            // 
            this.ViewExcludeCheckedListBox.CheckOnClick = true;
            this.ViewExcludeCheckedListBox.FormattingEnabled = true;
            this.ViewExcludeCheckedListBox.Location = new System.Drawing.Point(214, 28);
            this.ViewExcludeCheckedListBox.Name = "ViewExcludeCheckedListBox";
            this.ViewExcludeCheckedListBox.Size = new System.Drawing.Size(190, 184);
            this.ViewExcludeCheckedListBox.TabIndex = 12;
            // 
            // SheetExcludeLabel
            // 
            this.SheetExcludeLabel.AutoSize = true;
            this.SheetExcludeLabel.Location = new System.Drawing.Point(214, 220);
            this.SheetExcludeLabel.Name = "SheetExcludeLabel";
            this.SheetExcludeLabel.Size = new System.Drawing.Size(76, 13);
            this.SheetExcludeLabel.TabIndex = 13;
            this.SheetExcludeLabel.Text = "Sheets to keep";
            // 
            // SheetExcludeCheckedListBox
            // 
            this.SheetExcludeCheckedListBox.CheckOnClick = true;
            this.SheetExcludeCheckedListBox.FormattingEnabled = true;
            this.SheetExcludeCheckedListBox.Location = new System.Drawing.Point(214, 236);
            this.SheetExcludeCheckedListBox.Name = "SheetExcludeCheckedListBox";
            this.SheetExcludeCheckedListBox.Size = new System.Drawing.Size(190, 184);
            this.SheetExcludeCheckedListBox.TabIndex = 14;
            // 
            // ParameterLabel
            // 
            this.ParameterLabel.AutoSize = true;
            this.ParameterLabel.Location = new System.Drawing.Point(416, 12);
            this.ParameterLabel.Name = "ParameterLabel";
            this.ParameterLabel.Size = new System.Drawing.Size(150, 13);
            this.ParameterLabel.TabIndex = 15;
            this.ParameterLabel.Text = "Type parameters to set to N/A";
            // 
            // ParameterCheckedListBox
            // 
            this.ParameterCheckedListBox.CheckOnClick = true;
            this.ParameterCheckedListBox.FormattingEnabled = true;
            this.ParameterCheckedListBox.Location = new System.Drawing.Point(416, 28);
            this.ParameterCheckedListBox.Name = "ParameterCheckedListBox";
            this.ParameterCheckedListBox.Size = new System.Drawing.Size(190, 124);
            this.ParameterCheckedListBox.TabIndex = 16;
            // 
            // FamilyCategoryLabel
            // 
            this.FamilyCategoryLabel.AutoSize = true;
            this.FamilyCategoryLabel.Location = new System.Drawing.Point(416, 160);
            this.FamilyCategoryLabel.Name = "FamilyCategoryLabel";
            this.FamilyCategoryLabel.Size = new System.Drawing.Size(160, 13);
            this.FamilyCategoryLabel.TabIndex = 17;
            this.FamilyCategoryLabel.Text = "Family categories to leave alone";
            // 
            // FamilyCategoryCheckedListBox
            // 
            this.FamilyCategoryCheckedListBox.CheckOnClick = true;
            this.FamilyCategoryCheckedListBox.FormattingEnabled = true;
            this.FamilyCategoryCheckedListBox.Location = new System.Drawing.Point(416, 176);
            this.FamilyCategoryCheckedListBox.Name = "FamilyCategoryCheckedListBox";
            this.FamilyCategoryCheckedListBox.Size = new System.Drawing.Size(190, 94);
            this.FamilyCategoryCheckedListBox.TabIndex = 18;
            // 
            // FamilyExcludeLabel
            // 
            this.FamilyExcludeLabel.AutoSize = true;
            this.FamilyExcludeLabel.Location = new System.Drawing.Point(416, 278);
            this.FamilyExcludeLabel.Name = "FamilyExcludeLabel";
            this.FamilyExcludeLabel.Size = new System.Drawing.Size(113, 13);
            this.FamilyExcludeLabel.TabIndex = 19;
            this.FamilyExcludeLabel.Text = "Families to leave alone";
            // 
            // FamilyExcludeCheckedListBox
            // 
            this.FamilyExcludeCheckedListBox.CheckOnClick = true;
            this.FamilyExcludeCheckedListBox.FormattingEnabled = true;
            this.FamilyExcludeCheckedListBox.Location = new System.Drawing.Point(416, 294);
            this.FamilyExcludeCheckedListBox.Name = "FamilyExcludeCheckedListBox";
            this.FamilyExcludeCheckedListBox.Size = new System.Drawing.Size(190, 124);
            this.FamilyExcludeCheckedListBox.TabIndex = 20;
            // 
            // OKButton
            // 
            this.OKButton.Location = new System.Drawing.Point(450, 430);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 21;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(531, 430);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 22;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // FormModelClean
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(618, 465);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.FamilyExcludeCheckedListBox);
            this.Controls.Add(this.FamilyExcludeLabel);
            this.Controls.Add(this.FamilyCategoryCheckedListBox);
            this.Controls.Add(this.FamilyCategoryLabel);
            this.Controls.Add(this.ParameterCheckedListBox);
            this.Controls.Add(this.ParameterLabel);
            this.Controls.Add(this.SheetExcludeCheckedListBox);
            this.Controls.Add(this.SheetExcludeLabel);
            this.Controls.Add(this.ViewExcludeCheckedListBox);
            this.Controls.Add(this.ViewExcludeLabel);
            this.Controls.Add(this.RemoveLinksCheckBox);
            this.Controls.Add(this.PurgeCheckBox);
            this.Controls.Add(this.UngroupCheckBox);
            this.Controls.Add(this.RemoveFiltersCheckBox);
            this.Controls.Add(this.RemoveTemplatesCheckBox);
            this.Controls.Add(this.RemoveOptionsCheckBox);
            this.Controls.Add(this.CategoriesCheckedListBox);
            this.Controls.Add(this.CategoriesLabel);
            this.Controls.Add(this.DeleteSheetsCheckBox);
            this.Controls.Add(this.DeleteSchedulesCheckBox);
            this.Controls.Add(this.DeleteViewsCheckBox);
            this.Icon = global::EvviTor.Properties.Resources.logo;
            this.Name = "FormModelClean";
            this.Text = "Model Clean-up Settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox DeleteViewsCheckBox;
        private System.Windows.Forms.CheckBox DeleteSchedulesCheckBox;
        private System.Windows.Forms.CheckBox DeleteSheetsCheckBox;
        private System.Windows.Forms.Label CategoriesLabel;
        private System.Windows.Forms.CheckedListBox CategoriesCheckedListBox;
        private System.Windows.Forms.CheckBox RemoveOptionsCheckBox;
        private System.Windows.Forms.CheckBox RemoveTemplatesCheckBox;
        private System.Windows.Forms.CheckBox RemoveFiltersCheckBox;
        private System.Windows.Forms.CheckBox UngroupCheckBox;
        private System.Windows.Forms.CheckBox PurgeCheckBox;
        private System.Windows.Forms.CheckBox RemoveLinksCheckBox;
        private System.Windows.Forms.Label ViewExcludeLabel;
        private System.Windows.Forms.CheckedListBox ViewExcludeCheckedListBox;
        private System.Windows.Forms.Label SheetExcludeLabel;
        private System.Windows.Forms.CheckedListBox SheetExcludeCheckedListBox;
        private System.Windows.Forms.Label ParameterLabel;
        private System.Windows.Forms.CheckedListBox ParameterCheckedListBox;
        private System.Windows.Forms.Label FamilyCategoryLabel;
        private System.Windows.Forms.CheckedListBox FamilyCategoryCheckedListBox;
        private System.Windows.Forms.Label FamilyExcludeLabel;
        private System.Windows.Forms.CheckedListBox FamilyExcludeCheckedListBox;
        private System.Windows.Forms.Button OKButton;
        private new System.Windows.Forms.Button CancelButton;
    }
}
