namespace WedgeShots
{
    partial class ConfigForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.portNameLabel = new System.Windows.Forms.Label();
            this.portNameComboBox = new System.Windows.Forms.ComboBox();
            this.communicationSpeedLabel = new System.Windows.Forms.Label();
            this.communicationSpeedComboBox = new System.Windows.Forms.ComboBox();
            this.preffixLabel = new System.Windows.Forms.Label();
            this.preffixTextBox = new System.Windows.Forms.TextBox();
            this.suffixLabel = new System.Windows.Forms.Label();
            this.suffixTextBox = new System.Windows.Forms.TextBox();
            this.replaceLabel = new System.Windows.Forms.Label();
            this.replaceFrom1TextBox = new System.Windows.Forms.TextBox();
            this.replaceTo1TextBox = new System.Windows.Forms.TextBox();
            this.replaceFrom2TextBox = new System.Windows.Forms.TextBox();
            this.replaceTo2TextBox = new System.Windows.Forms.TextBox();
            this.replaceFrom3TextBox = new System.Windows.Forms.TextBox();
            this.replaceTo3TextBox = new System.Windows.Forms.TextBox();
            this.dataExtractionLabel = new System.Windows.Forms.Label();
            this.dataExtractionStartNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.dataExtractionNumberNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.readBuzzerCheckBox = new System.Windows.Forms.CheckBox();
            this.readVibrationCheckBox = new System.Windows.Forms.CheckBox();
            this.readLedCheckBox = new System.Windows.Forms.CheckBox();
            this.pictureLedCheckBox = new System.Windows.Forms.CheckBox();
            this.autoScanCheckBox = new System.Windows.Forms.CheckBox();
            this.savePeriodLabel = new System.Windows.Forms.Label();
            this.savePeriodNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.afterScanTakePictureCheckBox = new System.Windows.Forms.CheckBox();
            this.afterScanLabel = new System.Windows.Forms.Label();
            this.afterScanNumberNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.afterScanIntervalNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.afterScanSaveFolderLabel = new System.Windows.Forms.Label();
            this.afterScanSaveFolderTextBox = new System.Windows.Forms.TextBox();
            this.referenceButton = new System.Windows.Forms.Button();
            this.specifiedTimeEnable1CheckBox = new System.Windows.Forms.CheckBox();
            this.specifiedTime1DateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.specifiedTimeEnable2CheckBox = new System.Windows.Forms.CheckBox();
            this.specifiedTime2DateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.specifiedTimeEnable3CheckBox = new System.Windows.Forms.CheckBox();
            this.specifiedTime3DateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.specifiedTimeEnable4CheckBox = new System.Windows.Forms.CheckBox();
            this.specifiedTime4DateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.specifiedTimeEnable5CheckBox = new System.Windows.Forms.CheckBox();
            this.specifiedTime5DateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.specifiedLabel = new System.Windows.Forms.Label();
            this.specifiedNumberNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.specifiedIntervalNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.pictureRotationLabel = new System.Windows.Forms.Label();
            this.pictureRotationComboBox = new System.Windows.Forms.ComboBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dataExtractionStartNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataExtractionNumberNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.savePeriodNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.afterScanNumberNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.afterScanIntervalNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.specifiedNumberNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.specifiedIntervalNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // portNameLabel
            // 
            this.portNameLabel.AutoSize = true;
            this.portNameLabel.Location = new System.Drawing.Point(12, 15);
            this.portNameLabel.Name = "portNameLabel";
            this.portNameLabel.Text = "ポート";
            // 
            // portNameComboBox
            // 
            this.portNameComboBox.Location = new System.Drawing.Point(130, 12);
            this.portNameComboBox.Name = "portNameComboBox";
            this.portNameComboBox.Size = new System.Drawing.Size(150, 20);
            this.portNameComboBox.TabIndex = 1;
            // 
            // communicationSpeedLabel
            // 
            this.communicationSpeedLabel.AutoSize = true;
            this.communicationSpeedLabel.Location = new System.Drawing.Point(12, 43);
            this.communicationSpeedLabel.Name = "communicationSpeedLabel";
            this.communicationSpeedLabel.Text = "通信速度";
            // 
            // communicationSpeedComboBox
            // 
            this.communicationSpeedComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.communicationSpeedComboBox.Items.AddRange(new object[] {
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.communicationSpeedComboBox.Location = new System.Drawing.Point(130, 40);
            this.communicationSpeedComboBox.Name = "communicationSpeedComboBox";
            this.communicationSpeedComboBox.Size = new System.Drawing.Size(150, 20);
            this.communicationSpeedComboBox.TabIndex = 3;
            // 
            // preffixLabel
            // 
            this.preffixLabel.AutoSize = true;
            this.preffixLabel.Location = new System.Drawing.Point(12, 71);
            this.preffixLabel.Name = "preffixLabel";
            this.preffixLabel.Text = "プレフィックス";
            // 
            // preffixTextBox
            // 
            this.preffixTextBox.Location = new System.Drawing.Point(130, 68);
            this.preffixTextBox.Name = "preffixTextBox";
            this.preffixTextBox.Size = new System.Drawing.Size(150, 19);
            this.preffixTextBox.TabIndex = 5;
            // 
            // suffixLabel
            // 
            this.suffixLabel.AutoSize = true;
            this.suffixLabel.Location = new System.Drawing.Point(12, 99);
            this.suffixLabel.Name = "suffixLabel";
            this.suffixLabel.Text = "サフィックス";
            // 
            // suffixTextBox
            // 
            this.suffixTextBox.Location = new System.Drawing.Point(130, 96);
            this.suffixTextBox.Name = "suffixTextBox";
            this.suffixTextBox.Size = new System.Drawing.Size(150, 19);
            this.suffixTextBox.TabIndex = 7;
            // 
            // replaceLabel
            // 
            this.replaceLabel.AutoSize = true;
            this.replaceLabel.Location = new System.Drawing.Point(12, 127);
            this.replaceLabel.Name = "replaceLabel";
            this.replaceLabel.Text = "置換(前→後)";
            // 
            // replaceFrom1TextBox
            // 
            this.replaceFrom1TextBox.Location = new System.Drawing.Point(130, 124);
            this.replaceFrom1TextBox.Name = "replaceFrom1TextBox";
            this.replaceFrom1TextBox.Size = new System.Drawing.Size(70, 19);
            this.replaceFrom1TextBox.TabIndex = 9;
            // 
            // replaceTo1TextBox
            // 
            this.replaceTo1TextBox.Location = new System.Drawing.Point(210, 124);
            this.replaceTo1TextBox.Name = "replaceTo1TextBox";
            this.replaceTo1TextBox.Size = new System.Drawing.Size(70, 19);
            this.replaceTo1TextBox.TabIndex = 10;
            // 
            // replaceFrom2TextBox
            // 
            this.replaceFrom2TextBox.Location = new System.Drawing.Point(130, 152);
            this.replaceFrom2TextBox.Name = "replaceFrom2TextBox";
            this.replaceFrom2TextBox.Size = new System.Drawing.Size(70, 19);
            this.replaceFrom2TextBox.TabIndex = 11;
            // 
            // replaceTo2TextBox
            // 
            this.replaceTo2TextBox.Location = new System.Drawing.Point(210, 152);
            this.replaceTo2TextBox.Name = "replaceTo2TextBox";
            this.replaceTo2TextBox.Size = new System.Drawing.Size(70, 19);
            this.replaceTo2TextBox.TabIndex = 12;
            // 
            // replaceFrom3TextBox
            // 
            this.replaceFrom3TextBox.Location = new System.Drawing.Point(130, 180);
            this.replaceFrom3TextBox.Name = "replaceFrom3TextBox";
            this.replaceFrom3TextBox.Size = new System.Drawing.Size(70, 19);
            this.replaceFrom3TextBox.TabIndex = 13;
            // 
            // replaceTo3TextBox
            // 
            this.replaceTo3TextBox.Location = new System.Drawing.Point(210, 180);
            this.replaceTo3TextBox.Name = "replaceTo3TextBox";
            this.replaceTo3TextBox.Size = new System.Drawing.Size(70, 19);
            this.replaceTo3TextBox.TabIndex = 14;
            // 
            // dataExtractionLabel
            // 
            this.dataExtractionLabel.AutoSize = true;
            this.dataExtractionLabel.Location = new System.Drawing.Point(12, 211);
            this.dataExtractionLabel.Name = "dataExtractionLabel";
            this.dataExtractionLabel.Text = "抽出(開始位置,文字数)";
            // 
            // dataExtractionStartNumericUpDown
            // 
            this.dataExtractionStartNumericUpDown.Location = new System.Drawing.Point(130, 208);
            this.dataExtractionStartNumericUpDown.Maximum = new decimal(new int[] { 2048, 0, 0, 0 });
            this.dataExtractionStartNumericUpDown.Name = "dataExtractionStartNumericUpDown";
            this.dataExtractionStartNumericUpDown.Size = new System.Drawing.Size(80, 19);
            this.dataExtractionStartNumericUpDown.TabIndex = 16;
            // 
            // dataExtractionNumberNumericUpDown
            // 
            this.dataExtractionNumberNumericUpDown.Location = new System.Drawing.Point(220, 208);
            this.dataExtractionNumberNumericUpDown.Maximum = new decimal(new int[] { 2048, 0, 0, 0 });
            this.dataExtractionNumberNumericUpDown.Name = "dataExtractionNumberNumericUpDown";
            this.dataExtractionNumberNumericUpDown.Size = new System.Drawing.Size(80, 19);
            this.dataExtractionNumberNumericUpDown.TabIndex = 17;
            // 
            // readBuzzerCheckBox
            // 
            this.readBuzzerCheckBox.AutoSize = true;
            this.readBuzzerCheckBox.Location = new System.Drawing.Point(12, 236);
            this.readBuzzerCheckBox.Name = "readBuzzerCheckBox";
            this.readBuzzerCheckBox.TabIndex = 18;
            this.readBuzzerCheckBox.Text = "読み取り時のブザー";
            this.readBuzzerCheckBox.UseVisualStyleBackColor = true;
            // 
            // readVibrationCheckBox
            // 
            this.readVibrationCheckBox.AutoSize = true;
            this.readVibrationCheckBox.Location = new System.Drawing.Point(12, 260);
            this.readVibrationCheckBox.Name = "readVibrationCheckBox";
            this.readVibrationCheckBox.TabIndex = 19;
            this.readVibrationCheckBox.Text = "読み取り時のバイブレーション";
            this.readVibrationCheckBox.UseVisualStyleBackColor = true;
            // 
            // readLedCheckBox
            // 
            this.readLedCheckBox.AutoSize = true;
            this.readLedCheckBox.Location = new System.Drawing.Point(12, 284);
            this.readLedCheckBox.Name = "readLedCheckBox";
            this.readLedCheckBox.TabIndex = 20;
            this.readLedCheckBox.Text = "読み取り時のLED";
            this.readLedCheckBox.UseVisualStyleBackColor = true;
            // 
            // pictureLedCheckBox
            // 
            this.pictureLedCheckBox.AutoSize = true;
            this.pictureLedCheckBox.Location = new System.Drawing.Point(12, 308);
            this.pictureLedCheckBox.Name = "pictureLedCheckBox";
            this.pictureLedCheckBox.TabIndex = 21;
            this.pictureLedCheckBox.Text = "撮影時のLED";
            this.pictureLedCheckBox.UseVisualStyleBackColor = true;
            // 
            // autoScanCheckBox
            // 
            this.autoScanCheckBox.AutoSize = true;
            this.autoScanCheckBox.Location = new System.Drawing.Point(12, 332);
            this.autoScanCheckBox.Name = "autoScanCheckBox";
            this.autoScanCheckBox.TabIndex = 22;
            this.autoScanCheckBox.Text = "起動時に読み取り開始";
            this.autoScanCheckBox.UseVisualStyleBackColor = true;
            // 
            // savePeriodLabel
            // 
            this.savePeriodLabel.AutoSize = true;
            this.savePeriodLabel.Location = new System.Drawing.Point(300, 15);
            this.savePeriodLabel.Name = "savePeriodLabel";
            this.savePeriodLabel.Text = "保存期間(日)";
            // 
            // savePeriodNumericUpDown
            // 
            this.savePeriodNumericUpDown.Location = new System.Drawing.Point(440, 12);
            this.savePeriodNumericUpDown.Maximum = new decimal(new int[] { 3650, 0, 0, 0 });
            this.savePeriodNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.savePeriodNumericUpDown.Name = "savePeriodNumericUpDown";
            this.savePeriodNumericUpDown.Size = new System.Drawing.Size(80, 19);
            this.savePeriodNumericUpDown.TabIndex = 24;
            // 
            // afterScanTakePictureCheckBox
            // 
            this.afterScanTakePictureCheckBox.AutoSize = true;
            this.afterScanTakePictureCheckBox.Location = new System.Drawing.Point(300, 40);
            this.afterScanTakePictureCheckBox.Name = "afterScanTakePictureCheckBox";
            this.afterScanTakePictureCheckBox.TabIndex = 25;
            this.afterScanTakePictureCheckBox.Text = "読み取り後に撮影";
            this.afterScanTakePictureCheckBox.UseVisualStyleBackColor = true;
            // 
            // afterScanLabel
            // 
            this.afterScanLabel.AutoSize = true;
            this.afterScanLabel.Location = new System.Drawing.Point(300, 67);
            this.afterScanLabel.Name = "afterScanLabel";
            this.afterScanLabel.Text = "撮影回数,間隔(秒)";
            // 
            // afterScanNumberNumericUpDown
            // 
            this.afterScanNumberNumericUpDown.Location = new System.Drawing.Point(440, 64);
            this.afterScanNumberNumericUpDown.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.afterScanNumberNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.afterScanNumberNumericUpDown.Name = "afterScanNumberNumericUpDown";
            this.afterScanNumberNumericUpDown.Size = new System.Drawing.Size(80, 19);
            this.afterScanNumberNumericUpDown.TabIndex = 27;
            // 
            // afterScanIntervalNumericUpDown
            // 
            this.afterScanIntervalNumericUpDown.Location = new System.Drawing.Point(530, 64);
            this.afterScanIntervalNumericUpDown.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.afterScanIntervalNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.afterScanIntervalNumericUpDown.Name = "afterScanIntervalNumericUpDown";
            this.afterScanIntervalNumericUpDown.Size = new System.Drawing.Size(80, 19);
            this.afterScanIntervalNumericUpDown.TabIndex = 28;
            // 
            // afterScanSaveFolderLabel
            // 
            this.afterScanSaveFolderLabel.AutoSize = true;
            this.afterScanSaveFolderLabel.Location = new System.Drawing.Point(300, 95);
            this.afterScanSaveFolderLabel.Name = "afterScanSaveFolderLabel";
            this.afterScanSaveFolderLabel.Text = "保存先フォルダ";
            // 
            // afterScanSaveFolderTextBox
            // 
            this.afterScanSaveFolderTextBox.Location = new System.Drawing.Point(440, 92);
            this.afterScanSaveFolderTextBox.Name = "afterScanSaveFolderTextBox";
            this.afterScanSaveFolderTextBox.Size = new System.Drawing.Size(125, 19);
            this.afterScanSaveFolderTextBox.TabIndex = 30;
            // 
            // referenceButton
            // 
            this.referenceButton.Location = new System.Drawing.Point(570, 91);
            this.referenceButton.Name = "referenceButton";
            this.referenceButton.Size = new System.Drawing.Size(50, 21);
            this.referenceButton.TabIndex = 31;
            this.referenceButton.Text = "参照";
            this.referenceButton.UseVisualStyleBackColor = true;
            this.referenceButton.Click += new System.EventHandler(this.referenceButton_Click);
            // 
            // specifiedTimeEnable1CheckBox
            // 
            this.specifiedTimeEnable1CheckBox.AutoSize = true;
            this.specifiedTimeEnable1CheckBox.Location = new System.Drawing.Point(300, 122);
            this.specifiedTimeEnable1CheckBox.Name = "specifiedTimeEnable1CheckBox";
            this.specifiedTimeEnable1CheckBox.TabIndex = 32;
            this.specifiedTimeEnable1CheckBox.Text = "指定時刻1";
            this.specifiedTimeEnable1CheckBox.UseVisualStyleBackColor = true;
            // 
            // specifiedTime1DateTimePicker
            // 
            this.specifiedTime1DateTimePicker.CustomFormat = " HH:mm";
            this.specifiedTime1DateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.specifiedTime1DateTimePicker.Location = new System.Drawing.Point(440, 120);
            this.specifiedTime1DateTimePicker.Name = "specifiedTime1DateTimePicker";
            this.specifiedTime1DateTimePicker.ShowUpDown = true;
            this.specifiedTime1DateTimePicker.Size = new System.Drawing.Size(80, 19);
            this.specifiedTime1DateTimePicker.TabIndex = 33;
            // 
            // specifiedTimeEnable2CheckBox
            // 
            this.specifiedTimeEnable2CheckBox.AutoSize = true;
            this.specifiedTimeEnable2CheckBox.Location = new System.Drawing.Point(300, 150);
            this.specifiedTimeEnable2CheckBox.Name = "specifiedTimeEnable2CheckBox";
            this.specifiedTimeEnable2CheckBox.TabIndex = 34;
            this.specifiedTimeEnable2CheckBox.Text = "指定時刻2";
            this.specifiedTimeEnable2CheckBox.UseVisualStyleBackColor = true;
            // 
            // specifiedTime2DateTimePicker
            // 
            this.specifiedTime2DateTimePicker.CustomFormat = " HH:mm";
            this.specifiedTime2DateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.specifiedTime2DateTimePicker.Location = new System.Drawing.Point(440, 148);
            this.specifiedTime2DateTimePicker.Name = "specifiedTime2DateTimePicker";
            this.specifiedTime2DateTimePicker.ShowUpDown = true;
            this.specifiedTime2DateTimePicker.Size = new System.Drawing.Size(80, 19);
            this.specifiedTime2DateTimePicker.TabIndex = 35;
            // 
            // specifiedTimeEnable3CheckBox
            // 
            this.specifiedTimeEnable3CheckBox.AutoSize = true;
            this.specifiedTimeEnable3CheckBox.Location = new System.Drawing.Point(300, 178);
            this.specifiedTimeEnable3CheckBox.Name = "specifiedTimeEnable3CheckBox";
            this.specifiedTimeEnable3CheckBox.TabIndex = 36;
            this.specifiedTimeEnable3CheckBox.Text = "指定時刻3";
            this.specifiedTimeEnable3CheckBox.UseVisualStyleBackColor = true;
            // 
            // specifiedTime3DateTimePicker
            // 
            this.specifiedTime3DateTimePicker.CustomFormat = " HH:mm";
            this.specifiedTime3DateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.specifiedTime3DateTimePicker.Location = new System.Drawing.Point(440, 176);
            this.specifiedTime3DateTimePicker.Name = "specifiedTime3DateTimePicker";
            this.specifiedTime3DateTimePicker.ShowUpDown = true;
            this.specifiedTime3DateTimePicker.Size = new System.Drawing.Size(80, 19);
            this.specifiedTime3DateTimePicker.TabIndex = 37;
            // 
            // specifiedTimeEnable4CheckBox
            // 
            this.specifiedTimeEnable4CheckBox.AutoSize = true;
            this.specifiedTimeEnable4CheckBox.Location = new System.Drawing.Point(300, 206);
            this.specifiedTimeEnable4CheckBox.Name = "specifiedTimeEnable4CheckBox";
            this.specifiedTimeEnable4CheckBox.TabIndex = 38;
            this.specifiedTimeEnable4CheckBox.Text = "指定時刻4";
            this.specifiedTimeEnable4CheckBox.UseVisualStyleBackColor = true;
            // 
            // specifiedTime4DateTimePicker
            // 
            this.specifiedTime4DateTimePicker.CustomFormat = " HH:mm";
            this.specifiedTime4DateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.specifiedTime4DateTimePicker.Location = new System.Drawing.Point(440, 204);
            this.specifiedTime4DateTimePicker.Name = "specifiedTime4DateTimePicker";
            this.specifiedTime4DateTimePicker.ShowUpDown = true;
            this.specifiedTime4DateTimePicker.Size = new System.Drawing.Size(80, 19);
            this.specifiedTime4DateTimePicker.TabIndex = 39;
            // 
            // specifiedTimeEnable5CheckBox
            // 
            this.specifiedTimeEnable5CheckBox.AutoSize = true;
            this.specifiedTimeEnable5CheckBox.Location = new System.Drawing.Point(300, 234);
            this.specifiedTimeEnable5CheckBox.Name = "specifiedTimeEnable5CheckBox";
            this.specifiedTimeEnable5CheckBox.TabIndex = 40;
            this.specifiedTimeEnable5CheckBox.Text = "指定時刻5";
            this.specifiedTimeEnable5CheckBox.UseVisualStyleBackColor = true;
            // 
            // specifiedTime5DateTimePicker
            // 
            this.specifiedTime5DateTimePicker.CustomFormat = " HH:mm";
            this.specifiedTime5DateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.specifiedTime5DateTimePicker.Location = new System.Drawing.Point(440, 232);
            this.specifiedTime5DateTimePicker.Name = "specifiedTime5DateTimePicker";
            this.specifiedTime5DateTimePicker.ShowUpDown = true;
            this.specifiedTime5DateTimePicker.Size = new System.Drawing.Size(80, 19);
            this.specifiedTime5DateTimePicker.TabIndex = 41;
            // 
            // specifiedLabel
            // 
            this.specifiedLabel.AutoSize = true;
            this.specifiedLabel.Location = new System.Drawing.Point(300, 263);
            this.specifiedLabel.Name = "specifiedLabel";
            this.specifiedLabel.Text = "指定時刻の回数,間隔(秒)";
            // 
            // specifiedNumberNumericUpDown
            // 
            this.specifiedNumberNumericUpDown.Location = new System.Drawing.Point(440, 260);
            this.specifiedNumberNumericUpDown.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.specifiedNumberNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.specifiedNumberNumericUpDown.Name = "specifiedNumberNumericUpDown";
            this.specifiedNumberNumericUpDown.Size = new System.Drawing.Size(80, 19);
            this.specifiedNumberNumericUpDown.TabIndex = 43;
            // 
            // specifiedIntervalNumericUpDown
            // 
            this.specifiedIntervalNumericUpDown.Location = new System.Drawing.Point(530, 260);
            this.specifiedIntervalNumericUpDown.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.specifiedIntervalNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.specifiedIntervalNumericUpDown.Name = "specifiedIntervalNumericUpDown";
            this.specifiedIntervalNumericUpDown.Size = new System.Drawing.Size(80, 19);
            this.specifiedIntervalNumericUpDown.TabIndex = 44;
            // 
            // pictureRotationLabel
            // 
            this.pictureRotationLabel.AutoSize = true;
            this.pictureRotationLabel.Location = new System.Drawing.Point(300, 291);
            this.pictureRotationLabel.Name = "pictureRotationLabel";
            this.pictureRotationLabel.Text = "写真の回転";
            // 
            // pictureRotationComboBox
            // 
            this.pictureRotationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pictureRotationComboBox.Items.AddRange(new object[] {
            "回転無し",
            "90°回転",
            "180°回転",
            "270°回転"});
            this.pictureRotationComboBox.Location = new System.Drawing.Point(440, 288);
            this.pictureRotationComboBox.Name = "pictureRotationComboBox";
            this.pictureRotationComboBox.Size = new System.Drawing.Size(100, 20);
            this.pictureRotationComboBox.TabIndex = 46;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(420, 364);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(95, 30);
            this.saveButton.TabIndex = 47;
            this.saveButton.Text = "保存";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(525, 364);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(95, 30);
            this.cancelButton.TabIndex = 48;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // ConfigForm
            // 
            this.AcceptButton = this.saveButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(632, 406);
            this.Controls.Add(this.portNameLabel);
            this.Controls.Add(this.portNameComboBox);
            this.Controls.Add(this.communicationSpeedLabel);
            this.Controls.Add(this.communicationSpeedComboBox);
            this.Controls.Add(this.preffixLabel);
            this.Controls.Add(this.preffixTextBox);
            this.Controls.Add(this.suffixLabel);
            this.Controls.Add(this.suffixTextBox);
            this.Controls.Add(this.replaceLabel);
            this.Controls.Add(this.replaceFrom1TextBox);
            this.Controls.Add(this.replaceTo1TextBox);
            this.Controls.Add(this.replaceFrom2TextBox);
            this.Controls.Add(this.replaceTo2TextBox);
            this.Controls.Add(this.replaceFrom3TextBox);
            this.Controls.Add(this.replaceTo3TextBox);
            this.Controls.Add(this.dataExtractionLabel);
            this.Controls.Add(this.dataExtractionStartNumericUpDown);
            this.Controls.Add(this.dataExtractionNumberNumericUpDown);
            this.Controls.Add(this.readBuzzerCheckBox);
            this.Controls.Add(this.readVibrationCheckBox);
            this.Controls.Add(this.readLedCheckBox);
            this.Controls.Add(this.pictureLedCheckBox);
            this.Controls.Add(this.autoScanCheckBox);
            this.Controls.Add(this.savePeriodLabel);
            this.Controls.Add(this.savePeriodNumericUpDown);
            this.Controls.Add(this.afterScanTakePictureCheckBox);
            this.Controls.Add(this.afterScanLabel);
            this.Controls.Add(this.afterScanNumberNumericUpDown);
            this.Controls.Add(this.afterScanIntervalNumericUpDown);
            this.Controls.Add(this.afterScanSaveFolderLabel);
            this.Controls.Add(this.afterScanSaveFolderTextBox);
            this.Controls.Add(this.referenceButton);
            this.Controls.Add(this.specifiedTimeEnable1CheckBox);
            this.Controls.Add(this.specifiedTime1DateTimePicker);
            this.Controls.Add(this.specifiedTimeEnable2CheckBox);
            this.Controls.Add(this.specifiedTime2DateTimePicker);
            this.Controls.Add(this.specifiedTimeEnable3CheckBox);
            this.Controls.Add(this.specifiedTime3DateTimePicker);
            this.Controls.Add(this.specifiedTimeEnable4CheckBox);
            this.Controls.Add(this.specifiedTime4DateTimePicker);
            this.Controls.Add(this.specifiedTimeEnable5CheckBox);
            this.Controls.Add(this.specifiedTime5DateTimePicker);
            this.Controls.Add(this.specifiedLabel);
            this.Controls.Add(this.specifiedNumberNumericUpDown);
            this.Controls.Add(this.specifiedIntervalNumericUpDown);
            this.Controls.Add(this.pictureRotationLabel);
            this.Controls.Add(this.pictureRotationComboBox);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.cancelButton);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConfigForm_FormClosed);
            this.Load += new System.EventHandler(this.ConfigForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataExtractionStartNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataExtractionNumberNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.savePeriodNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.afterScanNumberNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.afterScanIntervalNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.specifiedNumberNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.specifiedIntervalNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label portNameLabel;
        private System.Windows.Forms.ComboBox portNameComboBox;
        private System.Windows.Forms.Label communicationSpeedLabel;
        private System.Windows.Forms.ComboBox communicationSpeedComboBox;
        private System.Windows.Forms.Label preffixLabel;
        private System.Windows.Forms.TextBox preffixTextBox;
        private System.Windows.Forms.Label suffixLabel;
        private System.Windows.Forms.TextBox suffixTextBox;
        private System.Windows.Forms.Label replaceLabel;
        private System.Windows.Forms.TextBox replaceFrom1TextBox;
        private System.Windows.Forms.TextBox replaceTo1TextBox;
        private System.Windows.Forms.TextBox replaceFrom2TextBox;
        private System.Windows.Forms.TextBox replaceTo2TextBox;
        private System.Windows.Forms.TextBox replaceFrom3TextBox;
        private System.Windows.Forms.TextBox replaceTo3TextBox;
        private System.Windows.Forms.Label dataExtractionLabel;
        private System.Windows.Forms.NumericUpDown dataExtractionStartNumericUpDown;
        private System.Windows.Forms.NumericUpDown dataExtractionNumberNumericUpDown;
        private System.Windows.Forms.CheckBox readBuzzerCheckBox;
        private System.Windows.Forms.CheckBox readVibrationCheckBox;
        private System.Windows.Forms.CheckBox readLedCheckBox;
        private System.Windows.Forms.CheckBox pictureLedCheckBox;
        private System.Windows.Forms.CheckBox autoScanCheckBox;
        private System.Windows.Forms.Label savePeriodLabel;
        private System.Windows.Forms.NumericUpDown savePeriodNumericUpDown;
        private System.Windows.Forms.CheckBox afterScanTakePictureCheckBox;
        private System.Windows.Forms.Label afterScanLabel;
        private System.Windows.Forms.NumericUpDown afterScanNumberNumericUpDown;
        private System.Windows.Forms.NumericUpDown afterScanIntervalNumericUpDown;
        private System.Windows.Forms.Label afterScanSaveFolderLabel;
        private System.Windows.Forms.TextBox afterScanSaveFolderTextBox;
        private System.Windows.Forms.Button referenceButton;
        private System.Windows.Forms.CheckBox specifiedTimeEnable1CheckBox;
        private System.Windows.Forms.DateTimePicker specifiedTime1DateTimePicker;
        private System.Windows.Forms.CheckBox specifiedTimeEnable2CheckBox;
        private System.Windows.Forms.DateTimePicker specifiedTime2DateTimePicker;
        private System.Windows.Forms.CheckBox specifiedTimeEnable3CheckBox;
        private System.Windows.Forms.DateTimePicker specifiedTime3DateTimePicker;
        private System.Windows.Forms.CheckBox specifiedTimeEnable4CheckBox;
        private System.Windows.Forms.DateTimePicker specifiedTime4DateTimePicker;
        private System.Windows.Forms.CheckBox specifiedTimeEnable5CheckBox;
        private System.Windows.Forms.DateTimePicker specifiedTime5DateTimePicker;
        private System.Windows.Forms.Label specifiedLabel;
        private System.Windows.Forms.NumericUpDown specifiedNumberNumericUpDown;
        private System.Windows.Forms.NumericUpDown specifiedIntervalNumericUpDown;
        private System.Windows.Forms.Label pictureRotationLabel;
        private System.Windows.Forms.ComboBox pictureRotationComboBox;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    }
}
