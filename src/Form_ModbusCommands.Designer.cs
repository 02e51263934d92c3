namespace GW_249xM_Utility
{
    partial class Form_ModbusCommands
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ModbusCommands));
            this.panel2 = new System.Windows.Forms.Panel();
            this.TBox_ModuleIP = new System.Windows.Forms.TextBox();
            this.Label_ModuleIP = new System.Windows.Forms.Label();
            this.TBox_ModuleID = new System.Windows.Forms.TextBox();
            this.TBox_ModuleName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.DataGridView_ModbusCommands = new System.Windows.Forms.DataGridView();
            this.Column_RegType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column_RegStartAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_RegLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_RegRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Delete = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.BTN_Exit = new System.Windows.Forms.Button();
            this.BTN_OK = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_ModbusCommands)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Gainsboro;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.TBox_ModuleIP);
            this.panel2.Controls.Add(this.Label_ModuleIP);
            this.panel2.Controls.Add(this.TBox_ModuleID);
            this.panel2.Controls.Add(this.TBox_ModuleName);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Location = new System.Drawing.Point(13, 13);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(704, 84);
            this.panel2.TabIndex = 23;
            // 
            // TBox_ModuleIP
            // 
            this.TBox_ModuleIP.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBox_ModuleIP.Location = new System.Drawing.Point(561, 43);
            this.TBox_ModuleIP.Margin = new System.Windows.Forms.Padding(4);
            this.TBox_ModuleIP.Name = "TBox_ModuleIP";
            this.TBox_ModuleIP.Size = new System.Drawing.Size(120, 23);
            this.TBox_ModuleIP.TabIndex = 24;
            this.TBox_ModuleIP.Text = "192.168.255.1";
            // 
            // Label_ModuleIP
            // 
            this.Label_ModuleIP.AutoSize = true;
            this.Label_ModuleIP.Font = new System.Drawing.Font("Lucida Bright", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label_ModuleIP.ForeColor = System.Drawing.Color.Black;
            this.Label_ModuleIP.Location = new System.Drawing.Point(489, 47);
            this.Label_ModuleIP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label_ModuleIP.Name = "Label_ModuleIP";
            this.Label_ModuleIP.Size = new System.Drawing.Size(67, 15);
            this.Label_ModuleIP.TabIndex = 23;
            this.Label_ModuleIP.Text = "Module IP";
            // 
            // TBox_ModuleID
            // 
            this.TBox_ModuleID.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBox_ModuleID.Location = new System.Drawing.Point(330, 43);
            this.TBox_ModuleID.Margin = new System.Windows.Forms.Padding(4);
            this.TBox_ModuleID.Name = "TBox_ModuleID";
            this.TBox_ModuleID.Size = new System.Drawing.Size(120, 23);
            this.TBox_ModuleID.TabIndex = 8;
            this.TBox_ModuleID.Text = "1";
            // 
            // TBox_ModuleName
            // 
            this.TBox_ModuleName.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBox_ModuleName.Location = new System.Drawing.Point(100, 43);
            this.TBox_ModuleName.Margin = new System.Windows.Forms.Padding(4);
            this.TBox_ModuleName.Name = "TBox_ModuleName";
            this.TBox_ModuleName.Size = new System.Drawing.Size(120, 23);
            this.TBox_ModuleName.TabIndex = 7;
            this.TBox_ModuleName.Text = "Undefine";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Lucida Bright", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(6, 47);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(92, 15);
            this.label10.TabIndex = 2;
            this.label10.Text = "Module Name";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Lucida Bright", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(258, 47);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(70, 15);
            this.label12.TabIndex = 6;
            this.label12.Text = "Module ID";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Gainsboro;
            this.label13.Font = new System.Drawing.Font("Gill Sans MT", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.ForestGreen;
            this.label13.Location = new System.Drawing.Point(202, 0);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(318, 29);
            this.label13.TabIndex = 22;
            this.label13.Text = "Modbus  Registers";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DataGridView_ModbusCommands
            // 
            this.DataGridView_ModbusCommands.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.DataGridView_ModbusCommands.BackgroundColor = System.Drawing.Color.LightGray;
            this.DataGridView_ModbusCommands.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridView_ModbusCommands.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridView_ModbusCommands.ColumnHeadersHeight = 26;
            this.DataGridView_ModbusCommands.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DataGridView_ModbusCommands.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_RegType,
            this.Column_RegStartAddr,
            this.Column_RegLength,
            this.Column_RegRange,
            this.Column_Delete});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridView_ModbusCommands.DefaultCellStyle = dataGridViewCellStyle2;
            this.DataGridView_ModbusCommands.GridColor = System.Drawing.Color.WhiteSmoke;
            this.DataGridView_ModbusCommands.Location = new System.Drawing.Point(13, 96);
            this.DataGridView_ModbusCommands.Margin = new System.Windows.Forms.Padding(4);
            this.DataGridView_ModbusCommands.MultiSelect = false;
            this.DataGridView_ModbusCommands.Name = "DataGridView_ModbusCommands";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridView_ModbusCommands.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DataGridView_ModbusCommands.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Gainsboro;
            this.DataGridView_ModbusCommands.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.DataGridView_ModbusCommands.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.Gainsboro;
            this.DataGridView_ModbusCommands.RowTemplate.Height = 24;
            this.DataGridView_ModbusCommands.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridView_ModbusCommands.Size = new System.Drawing.Size(704, 447);
            this.DataGridView_ModbusCommands.TabIndex = 24;
            this.DataGridView_ModbusCommands.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_ModbusCommands_CellContentClick);
            this.DataGridView_ModbusCommands.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_ModbusCommands_CellEndEdit);
            this.DataGridView_ModbusCommands.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_ModbusCommands_CellFormatting);
            this.DataGridView_ModbusCommands.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_ModbusCommands_CellValueChanged);
            this.DataGridView_ModbusCommands.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.DataGridView_ModbusCommands_RowsAdded);
            // 
            // Column_RegType
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Column_RegType.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column_RegType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.Column_RegType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Column_RegType.HeaderText = "Register Type";
            this.Column_RegType.Items.AddRange(new object[] {
            "Coil Output(0X)",
            "Input Status(1X)",
            "Holding Register(4X)",
            "Input Register(3X)"});
            this.Column_RegType.Name = "Column_RegType";
            this.Column_RegType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_RegType.Width = 170;
            // 
            // Column_RegStartAddr
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_RegStartAddr.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column_RegStartAddr.HeaderText = "Reg. Start Addr.";
            this.Column_RegStartAddr.Name = "Column_RegStartAddr";
            this.Column_RegStartAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_RegStartAddr.Width = 120;
            // 
            // Column_RegLength
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_RegLength.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column_RegLength.HeaderText = "Length";
            this.Column_RegLength.Name = "Column_RegLength";
            this.Column_RegLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_RegLength.Width = 80;
            // 
            // Column_RegRange
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_RegRange.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column_RegRange.HeaderText = "Range";
            this.Column_RegRange.Name = "Column_RegRange";
            this.Column_RegRange.ReadOnly = true;
            this.Column_RegRange.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_RegRange.Width = 235;
            // 
            // Column_Delete
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.NullValue = "null";
            this.Column_Delete.DefaultCellStyle = dataGridViewCellStyle9;
            this.Column_Delete.HeaderText = "";
            this.Column_Delete.Image = global::GW_249xM_Utility.Properties.Resources.delete;
            this.Column_Delete.Name = "Column_Delete";
            this.Column_Delete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_Delete.Width = 35;
            // 
            // dataGridViewImageColumn1
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.NullValue = "null";
            this.dataGridViewImageColumn1.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Image = global::GW_249xM_Utility.Properties.Resources.delete;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.Width = 35;
            // 
            // BTN_Exit
            // 
            this.BTN_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTN_Exit.Image = global::GW_249xM_Utility.Properties.Resources.exit;
            this.BTN_Exit.Location = new System.Drawing.Point(13, 550);
            this.BTN_Exit.Name = "BTN_Exit";
            this.BTN_Exit.Size = new System.Drawing.Size(177, 51);
            this.BTN_Exit.TabIndex = 26;
            this.BTN_Exit.Text = "Close without Saving";
            this.BTN_Exit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BTN_Exit.UseVisualStyleBackColor = true;
            this.BTN_Exit.Click += new System.EventHandler(this.BTN_Exit_Click);
            // 
            // BTN_OK
            // 
            this.BTN_OK.Image = global::GW_249xM_Utility.Properties.Resources._4856668;
            this.BTN_OK.Location = new System.Drawing.Point(540, 550);
            this.BTN_OK.Name = "BTN_OK";
            this.BTN_OK.Size = new System.Drawing.Size(177, 51);
            this.BTN_OK.TabIndex = 25;
            this.BTN_OK.Text = "Save and Close";
            this.BTN_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BTN_OK.UseVisualStyleBackColor = true;
            this.BTN_OK.Click += new System.EventHandler(this.BTN_OK_Click);
            // 
            // Form_ModbusCommands
            // 
            this.AcceptButton = this.BTN_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 603);
            this.ControlBox = false;
            this.Controls.Add(this.BTN_Exit);
            this.Controls.Add(this.BTN_OK);
            this.Controls.Add(this.DataGridView_ModbusCommands);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Form_ModbusCommands";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Modbus Registers";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView_ModbusCommands)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox TBox_ModuleID;
        private System.Windows.Forms.TextBox TBox_ModuleName;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.DataGridView DataGridView_ModbusCommands;
        private System.Windows.Forms.Button BTN_OK;
        private System.Windows.Forms.Button BTN_Exit;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column_RegType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RegStartAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RegLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RegRange;
        private System.Windows.Forms.DataGridViewImageColumn Column_Delete;
        private System.Windows.Forms.TextBox TBox_ModuleIP;
        private System.Windows.Forms.Label Label_ModuleIP;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
    }
}
