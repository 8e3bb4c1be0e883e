namespace EvviTor.Forms
{
    partial class FormMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.LoadSettingsButton = new System.Windows.Forms.Button();
            this.SaveSettingsButton = new System.Windows.Forms.Button();
            this.ScheduleButton = new System.Windows.Forms.Button();
            this.SelectionGroupBox = new System.Windows.Forms.GroupBox();
            this.AddRevisionCheckBox = new System.Windows.Forms.CheckBox();
            this.EmailOutputSettingsButton = new System.Windows.Forms.Button();
            this.EmailExportCheckBox = new System.Windows.Forms.CheckBox();
            this.TransmittalSheetSettingsButton = new System.Windows.Forms.Button();
            this.TransmittalSheetCheckBox = new System.Windows.Forms.CheckBox();
            this.ModelCleanupSettingsButton = new System.Windows.Forms.Button();
            this.ModelCleanupCheckBox = new System.Windows.Forms.CheckBox();
            this.ExportViewsSettingsButton = new System.Windows.Forms.Button();
            this.ExportViewsCheckBox = new System.Windows.Forms.CheckBox();
            this.ExportModelSettingsButton = new System.Windows.Forms.Button();
            this.ExportModelCheckBox = new System.Windows.Forms.CheckBox();
            this.ContinueButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.SelectionGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // LoadSettingsButton
            // 
            this.LoadSettingsButton.Location = new System.Drawing.Point(12, 12);
            this.LoadSettingsButton.Name = "LoadSettingsButton";
            this.LoadSettingsButton.Size = new System.Drawing.Size(91, 39);
            this.LoadSettingsButton.TabIndex = 0;
            this.LoadSettingsButton.TabStop = false;
            this.LoadSettingsButton.Text = "Load Export Settings";
            this.LoadSettingsButton.UseVisualStyleBackColor = true;
            // 
            // SaveSettingsButton
            // 
            this.SaveSettingsButton.Location = new System.Drawing.Point(12, 57);
            this.SaveSettingsButton.Name = "SaveSettingsButton";
            this.SaveSettingsButton.Size = new System.Drawing.Size(91, 39);
            this.SaveSettingsButton.TabIndex = 1;
            this.SaveSettingsButton.TabStop = false;
            this.SaveSettingsButton.Text = "Save Export Settings";
            this.SaveSettingsButton.UseVisualStyleBackColor = true;
            // 
            // ScheduleButton
            // 
            this.ScheduleButton.Location = new System.Drawing.Point(12, 102);
            this.ScheduleButton.Name = "ScheduleButton";
            this.ScheduleButton.Size = new System.Drawing.Size(91, 39);
            this.ScheduleButton.TabIndex = 2;
            this.ScheduleButton.TabStop = false;
            this.ScheduleButton.Text = "Schedule Export";
            this.ScheduleButton.UseVisualStyleBackColor = true;
            // 
            // SelectionGroupBox
            // 
            this.SelectionGroupBox.Controls.Add(this.AddRevisionCheckBox);
            this.SelectionGroupBox.Controls.Add(this.EmailOutputSettingsButton);
            this.SelectionGroupBox.Controls.Add(this.EmailExportCheckBox);
            this.SelectionGroupBox.Controls.Add(this.TransmittalSheetSettingsButton);
            this.SelectionGroupBox.Controls.Add(this.TransmittalSheetCheckBox);
            this.SelectionGroupBox.Controls.Add(this.ModelCleanupSettingsButton);
            this.SelectionGroupBox.Controls.Add(this.ModelCleanupCheckBox);
            this.SelectionGroupBox.Controls.Add(this.ExportViewsSettingsButton);
            this.SelectionGroupBox.Controls.Add(this.ExportViewsCheckBox);
            this.SelectionGroupBox.Controls.Add(this.ExportModelSettingsButton);
            this.SelectionGroupBox.Controls.Add(this.ExportModelCheckBox);
            this.SelectionGroupBox.Location = new System.Drawing.Point(110, 12);
            this.SelectionGroupBox.Name = "SelectionGroupBox";
            this.SelectionGroupBox.Size = new System.Drawing.Size(213, 204);
            this.SelectionGroupBox.TabIndex = 3;
            this.SelectionGroupBox.TabStop = false;
            this.SelectionGroupBox.Text = "Export Selection";
            // 
            // AddRevisionCheckBox
            // 
            this.AddRevisionCheckBox.AutoSize = true;
            this.AddRevisionCheckBox.Location = new System.Drawing.Point(6, 170);
            this.AddRevisionCheckBox.Name = "AddRevisionCheckBox";
            this.AddRevisionCheckBox.Size = new System.Drawing.Size(89, 17);
            this.AddRevisionCheckBox.TabIndex = 10;
            this.AddRevisionCheckBox.Text = "Add Revision";
            this.AddRevisionCheckBox.UseVisualStyleBackColor = true;
            // 
            // EmailOutputSettingsButton
            // 
            this.EmailOutputSettingsButton.Location = new System.Drawing.Point(120, 137);
            this.EmailOutputSettingsButton.Name = "EmailOutputSettingsButton";
            this.EmailOutputSettingsButton.Size = new System.Drawing.Size(75, 23);
            this.EmailOutputSettingsButton.TabIndex = 9;
            this.EmailOutputSettingsButton.Text = "Settings";
            this.EmailOutputSettingsButton.UseVisualStyleBackColor = true;
            // 
            // EmailExportCheckBox
            // 
            this.EmailExportCheckBox.AutoSize = true;
            this.EmailExportCheckBox.Location = new System.Drawing.Point(6, 141);
            this.EmailExportCheckBox.Name = "EmailExportCheckBox";
            this.EmailExportCheckBox.Size = new System.Drawing.Size(86, 17);
            this.EmailExportCheckBox.TabIndex = 8;
            this.EmailExportCheckBox.Text = "Email Output";
            this.EmailExportCheckBox.UseVisualStyleBackColor = true;
            // 
            // TransmittalSheetSettingsButton
            // 
            this.TransmittalSheetSettingsButton.Location = new System.Drawing.Point(120, 108);
            this.TransmittalSheetSettingsButton.Name = "TransmittalSheetSettingsButton";
            this.TransmittalSheetSettingsButton.Size = new System.Drawing.Size(75, 23);
            this.TransmittalSheetSettingsButton.TabIndex = 7;
            this.TransmittalSheetSettingsButton.Text = "Settings";
            this.TransmittalSheetSettingsButton.UseVisualStyleBackColor = true;
            // 
            // TransmittalSheetCheckBox
            // 
            this.TransmittalSheetCheckBox.AutoSize = true;
            this.TransmittalSheetCheckBox.Location = new System.Drawing.Point(6, 112);
            this.TransmittalSheetCheckBox.Name = "TransmittalSheetCheckBox";
            this.TransmittalSheetCheckBox.Size = new System.Drawing.Size(108, 17);
            this.TransmittalSheetCheckBox.TabIndex = 6;
            this.TransmittalSheetCheckBox.Text = "Transmittal Sheet";
            this.TransmittalSheetCheckBox.UseVisualStyleBackColor = true;
            // 
            // ModelCleanupSettingsButton
            // 
            this.ModelCleanupSettingsButton.Location = new System.Drawing.Point(120, 79);
            this.ModelCleanupSettingsButton.Name = "ModelCleanupSettingsButton";
            this.ModelCleanupSettingsButton.Size = new System.Drawing.Size(75, 23);
            this.ModelCleanupSettingsButton.TabIndex = 5;
            this.ModelCleanupSettingsButton.Text = "Settings";
            this.ModelCleanupSettingsButton.UseVisualStyleBackColor = true;
            // 
            // ModelCleanupCheckBox
            // 
            this.ModelCleanupCheckBox.AutoSize = true;
            this.ModelCleanupCheckBox.Location = new System.Drawing.Point(6, 83);
            this.ModelCleanupCheckBox.Name = "ModelCleanupCheckBox";
            this.ModelCleanupCheckBox.Size = new System.Drawing.Size(100, 17);
            this.ModelCleanupCheckBox.TabIndex = 4;
            this.ModelCleanupCheckBox.Text = "Model Clean-up";
            this.ModelCleanupCheckBox.UseVisualStyleBackColor = true;
            // 
            // ExportViewsSettingsButton
            // 
            this.ExportViewsSettingsButton.Location = new System.Drawing.Point(120, 50);
            this.ExportViewsSettingsButton.Name = "ExportViewsSettingsButton";
            this.ExportViewsSettingsButton.Size = new System.Drawing.Size(75, 23);
            this.ExportViewsSettingsButton.TabIndex = 3;
            this.ExportViewsSettingsButton.Text = "Settings";
            this.ExportViewsSettingsButton.UseVisualStyleBackColor = true;
            // 
            // ExportViewsCheckBox
            // 
            this.ExportViewsCheckBox.AutoSize = true;
            this.ExportViewsCheckBox.Location = new System.Drawing.Point(6, 54);
            this.ExportViewsCheckBox.Name = "ExportViewsCheckBox";
            this.ExportViewsCheckBox.Size = new System.Drawing.Size(87, 17);
            this.ExportViewsCheckBox.TabIndex = 2;
            this.ExportViewsCheckBox.Text = "Export Views";
            this.ExportViewsCheckBox.UseVisualStyleBackColor = true;
            // 
            // ExportModelSettingsButton
            // 
            this.ExportModelSettingsButton.Location = new System.Drawing.Point(120, 21);
            this.ExportModelSettingsButton.Name = "ExportModelSettingsButton";
            this.ExportModelSettingsButton.Size = new System.Drawing.Size(75, 23);
            this.ExportModelSettingsButton.TabIndex = 1;
            this.ExportModelSettingsButton.Text = "Settings";
            this.ExportModelSettingsButton.UseVisualStyleBackColor = true;
            // 
            // ExportModelCheckBox
            // 
            this.ExportModelCheckBox.AutoSize = true;
            this.ExportModelCheckBox.Location = new System.Drawing.Point(6, 25);
            this.ExportModelCheckBox.Name = "ExportModelCheckBox";
            this.ExportModelCheckBox.Size = new System.Drawing.Size(88, 17);
            this.ExportModelCheckBox.TabIndex = 0;
            this.ExportModelCheckBox.Text = "Export Model";
            this.ExportModelCheckBox.UseVisualStyleBackColor = true;
            // 
            // ContinueButton
            // 
            this.ContinueButton.Location = new System.Drawing.Point(167, 239);
            this.ContinueButton.Name = "ContinueButton";
            this.ContinueButton.Size = new System.Drawing.Size(75, 23);
            this.ContinueButton.TabIndex = 4;
            this.ContinueButton.Text = "Continue";
            this.ContinueButton.UseVisualStyleBackColor = true;
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(248, 239);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 5;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 278);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.ContinueButton);
            this.Controls.Add(this.SelectionGroupBox);
            this.Controls.Add(this.ScheduleButton);
            this.Controls.Add(this.SaveSettingsButton);
            this.Controls.Add(this.LoadSettingsButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.Text = "FormMain";
            this.SelectionGroupBox.ResumeLayout(false);
            this.SelectionGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button LoadSettingsButton;
        private System.Windows.Forms.Button SaveSettingsButton;
        private System.Windows.Forms.Button ScheduleButton;
        private System.Windows.Forms.GroupBox SelectionGroupBox;
        private System.Windows.Forms.CheckBox AddRevisionCheckBox;
        private System.Windows.Forms.Button EmailOutputSettingsButton;
        private System.Windows.Forms.CheckBox EmailExportCheckBox;
        private System.Windows.Forms.Button TransmittalSheetSettingsButton;
        private System.Windows.Forms.CheckBox TransmittalSheetCheckBox;
        private System.Windows.Forms.Button ModelCleanupSettingsButton;
        private System.Windows.Forms.CheckBox ModelCleanupCheckBox;
        private System.Windows.Forms.Button ExportViewsSettingsButton;
        private System.Windows.Forms.CheckBox ExportViewsCheckBox;
        private System.Windows.Forms.Button ExportModelSettingsButton;
        private System.Windows.Forms.CheckBox ExportModelCheckBox;
        private System.Windows.Forms.Button ContinueButton;
        private new System.Windows.Forms.Button CancelButton;
    }
}
