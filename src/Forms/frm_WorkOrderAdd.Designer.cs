namespace AutoScale.Forms
{
    partial class frm_WorkOrderAdd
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.cbClose = new System.Windows.Forms.CheckBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgvFormula = new System.Windows.Forms.DataGridView();
            this.FGUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FormulaCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FormulaName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FormulaGroupNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FormulaVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaterialTotalWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MachineCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtFormula = new System.Windows.Forms.TextBox();
            this.cmb1 = new System.Windows.Forms.ComboBox();
            this.cmbFormulaGroup = new System.Windows.Forms.ComboBox();
            this.dgvFormulaEntry = new System.Windows.Forms.DataGridView();
            this.MachineCode2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BucketNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaterialNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PartName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaterialWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFormulaCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBatch = new System.Windows.Forms.TextBox();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblCusWorkNo = new System.Windows.Forms.Label();
            this.txtCusWorkNo = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtLang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormula)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormulaEntry)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(1097, 9);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(1097, 41);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // cbClose
            // 
            this.cbClose.AutoSize = true;
            this.cbClose.Checked = true;
            this.cbClose.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbClose.Location = new System.Drawing.Point(1097, 80);
            this.cbClose.Name = "cbClose";
            this.cbClose.Size = new System.Drawing.Size(84, 16);
            this.cbClose.TabIndex = 9;
            this.cbClose.Text = "保存并关闭";
            this.cbClose.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Left;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dgvFormula);
            this.splitContainer1.Panel1.Controls.Add(this.txtFormula);
            this.splitContainer1.Panel1.Controls.Add(this.cmb1);
            this.splitContainer1.Panel1.Controls.Add(this.cmbFormulaGroup);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgvFormulaEntry);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Size = new System.Drawing.Size(1091, 582);
            this.splitContainer1.SplitterDistance = 265;
            this.splitContainer1.TabIndex = 8;
            this.splitContainer1.TabStop = false;
            // 
            // dgvFormula
            // 
            this.dgvFormula.AllowUserToAddRows = false;
            this.dgvFormula.AllowUserToDeleteRows = false;
            this.dgvFormula.AllowUserToResizeRows = false;
            this.dgvFormula.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvFormula.BackgroundColor = System.Drawing.Color.White;
            this.dgvFormula.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFormula.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FGUID,
            this.FormulaCode,
            this.FormulaName,
            this.FormulaGroupNo,
            this.FormulaVersion,
            this.MaterialTotalWeight,
            this.MachineCode});
            this.dgvFormula.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFormula.Location = new System.Drawing.Point(0, 61);
            this.dgvFormula.MultiSelect = false;
            this.dgvFormula.Name = "dgvFormula";
            this.dgvFormula.ReadOnly = true;
            this.dgvFormula.RowHeadersVisible = false;
            this.dgvFormula.RowTemplate.Height = 23;
            this.dgvFormula.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFormula.Size = new System.Drawing.Size(265, 521);
            this.dgvFormula.TabIndex = 4;
            this.dgvFormula.SelectionChanged += new System.EventHandler(this.dgvFormula_SelectionChanged);
            // 
            // FGUID
            // 
            this.FGUID.DataPropertyName = "GUID";
            this.FGUID.HeaderText = "GUID";
            this.FGUID.Name = "FGUID";
            this.FGUID.ReadOnly = true;
            this.FGUID.Visible = false;
            this.FGUID.Width = 35;
            // 
            // FormulaCode
            // 
            this.FormulaCode.DataPropertyName = "FormulaCode";
            this.FormulaCode.HeaderText = "配方编号";
            this.FormulaCode.Name = "FormulaCode";
            this.FormulaCode.ReadOnly = true;
            this.FormulaCode.Width = 78;
            // 
            // FormulaName
            // 
            this.FormulaName.DataPropertyName = "FormulaName";
            this.FormulaName.HeaderText = "配方名称";
            this.FormulaName.Name = "FormulaName";
            this.FormulaName.ReadOnly = true;
            this.FormulaName.Width = 78;
            // 
            // FormulaGroupNo
            // 
            this.FormulaGroupNo.DataPropertyName = "FormulaGroupNo";
            this.FormulaGroupNo.HeaderText = "配方分组";
            this.FormulaGroupNo.Name = "FormulaGroupNo";
            this.FormulaGroupNo.ReadOnly = true;
            this.FormulaGroupNo.Width = 78;
            // 
            // FormulaVersion
            // 
            this.FormulaVersion.DataPropertyName = "FormulaVersion";
            this.FormulaVersion.HeaderText = "配方版本";
            this.FormulaVersion.Name = "FormulaVersion";
            this.FormulaVersion.ReadOnly = true;
            this.FormulaVersion.Visible = false;
            this.FormulaVersion.Width = 78;
            // 
            // MaterialTotalWeight
            // 
            this.MaterialTotalWeight.DataPropertyName = "MaterialTotalWeight";
            this.MaterialTotalWeight.HeaderText = "配方总重";
            this.MaterialTotalWeight.Name = "MaterialTotalWeight";
            this.MaterialTotalWeight.ReadOnly = true;
            this.MaterialTotalWeight.Visible = false;
            this.MaterialTotalWeight.Width = 78;
            // 
            // MachineCode
            // 
            this.MachineCode.DataPropertyName = "MachineCode";
            this.MachineCode.HeaderText = "MachineCode";
            this.MachineCode.Name = "MachineCode";
            this.MachineCode.ReadOnly = true;
            this.MachineCode.Visible = false;
            this.MachineCode.Width = 96;
            // 
            // txtFormula
            // 
            this.txtFormula.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFormula.Location = new System.Drawing.Point(0, 40);
            this.txtFormula.Name = "txtFormula";
            this.txtFormula.Size = new System.Drawing.Size(265, 21);
            this.txtFormula.TabIndex = 0;
            this.txtFormula.TextChanged += new System.EventHandler(this.txtFormula_TextChanged);
            // 
            // cmb1
            // 
            this.cmb1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmb1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb1.FormattingEnabled = true;
            this.cmb1.Location = new System.Drawing.Point(0, 20);
            this.cmb1.Name = "cmb1";
            this.cmb1.Size = new System.Drawing.Size(265, 20);
            this.cmb1.TabIndex = 6;
            this.cmb1.SelectedIndexChanged += new System.EventHandler(this.cmb1_SelectedIndexChanged);
            // 
            // cmbFormulaGroup
            // 
            this.cmbFormulaGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbFormulaGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormulaGroup.FormattingEnabled = true;
            this.cmbFormulaGroup.Location = new System.Drawing.Point(0, 0);
            this.cmbFormulaGroup.Name = "cmbFormulaGroup";
            this.cmbFormulaGroup.Size = new System.Drawing.Size(265, 20);
            this.cmbFormulaGroup.TabIndex = 5;
            this.cmbFormulaGroup.SelectedIndexChanged += new System.EventHandler(this.cmbFormulaGroup_SelectedIndexChanged);
            // 
            // dgvFormulaEntry
            // 
            this.dgvFormulaEntry.AllowUserToAddRows = false;
            this.dgvFormulaEntry.AllowUserToDeleteRows = false;
            this.dgvFormulaEntry.AllowUserToResizeRows = false;
            this.dgvFormulaEntry.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFormulaEntry.BackgroundColor = System.Drawing.Color.White;
            this.dgvFormulaEntry.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFormulaEntry.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MachineCode2,
            this.BucketNo,
            this.MaterialNo,
            this.PartName,
            this.MaterialWeight});
            this.dgvFormulaEntry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFormulaEntry.Enabled = false;
            this.dgvFormulaEntry.Location = new System.Drawing.Point(0, 44);
            this.dgvFormulaEntry.Name = "dgvFormulaEntry";
            this.dgvFormulaEntry.ReadOnly = true;
            this.dgvFormulaEntry.RowHeadersVisible = false;
            this.dgvFormulaEntry.RowTemplate.Height = 23;
            this.dgvFormulaEntry.Size = new System.Drawing.Size(822, 538);
            this.dgvFormulaEntry.TabIndex = 7;
            this.dgvFormulaEntry.TabStop = false;
            // 
            // MachineCode2
            // 
            this.MachineCode2.DataPropertyName = "MachineCode";
            this.MachineCode2.HeaderText = "MachineCode2";
            this.MachineCode2.Name = "MachineCode2";
            this.MachineCode2.ReadOnly = true;
            this.MachineCode2.Visible = false;
            // 
            // BucketNo
            // 
            this.BucketNo.DataPropertyName = "BucketNo";
            this.BucketNo.HeaderText = "桶号";
            this.BucketNo.Name = "BucketNo";
            this.BucketNo.ReadOnly = true;
            // 
            // MaterialNo
            // 
            this.MaterialNo.DataPropertyName = "MaterialNo";
            this.MaterialNo.HeaderText = "原料编号";
            this.MaterialNo.Name = "MaterialNo";
            this.MaterialNo.ReadOnly = true;
            // 
            // PartName
            // 
            this.PartName.DataPropertyName = "PartName";
            this.PartName.HeaderText = "原料名称";
            this.PartName.Name = "PartName";
            this.PartName.ReadOnly = true;
            // 
            // MaterialWeight
            // 
            this.MaterialWeight.DataPropertyName = "MaterialWeight";
            dataGridViewCellStyle1.Format = "N1";
            this.MaterialWeight.DefaultCellStyle = dataGridViewCellStyle1;
            this.MaterialWeight.HeaderText = "重量(g)";
            this.MaterialWeight.Name = "MaterialWeight";
            this.MaterialWeight.ReadOnly = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblCusWorkNo);
            this.panel1.Controls.Add(this.txtCusWorkNo);
            this.panel1.Controls.Add(this.dtpDate);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtFormulaCode);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtBatch);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(822, 44);
            this.panel1.TabIndex = 0;
            // 
            // dtpDate
            // 
            this.dtpDate.CustomFormat = "yyyy-MM-dd";
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(52, 12);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(103, 21);
            this.dtpDate.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "日期";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFormulaCode
            // 
            this.txtFormulaCode.Location = new System.Drawing.Point(265, 12);
            this.txtFormulaCode.Name = "txtFormulaCode";
            this.txtFormulaCode.ReadOnly = true;
            this.txtFormulaCode.Size = new System.Drawing.Size(92, 21);
            this.txtFormulaCode.TabIndex = 2;
            this.txtFormulaCode.TabStop = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(161, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 21);
            this.label2.TabIndex = 0;
            this.label2.Text = "配方编号";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(363, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 24);
            this.label3.TabIndex = 0;
            this.label3.Text = "批次数";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBatch
            // 
            this.txtBatch.Location = new System.Drawing.Point(449, 12);
            this.txtBatch.Name = "txtBatch";
            this.txtBatch.Size = new System.Drawing.Size(51, 21);
            this.txtBatch.TabIndex = 1;
            this.txtBatch.Text = "1";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "GUID";
            this.dataGridViewTextBoxColumn1.HeaderText = "GUID";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Visible = false;
            this.dataGridViewTextBoxColumn1.Width = 35;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "FormulaCode";
            this.dataGridViewTextBoxColumn2.HeaderText = "配方编号";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 78;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "FormulaName";
            this.dataGridViewTextBoxColumn3.HeaderText = "配方名称";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 78;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "FormulaGroupNo";
            this.dataGridViewTextBoxColumn4.HeaderText = "配方分组";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 78;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "FormulaVersion";
            this.dataGridViewTextBoxColumn5.HeaderText = "配方版本";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Visible = false;
            this.dataGridViewTextBoxColumn5.Width = 78;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "MaterialTotalWeight";
            this.dataGridViewTextBoxColumn6.HeaderText = "配方总重";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.Visible = false;
            this.dataGridViewTextBoxColumn6.Width = 78;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "MachineCode";
            this.dataGridViewTextBoxColumn7.HeaderText = "MachineCode";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.Visible = false;
            this.dataGridViewTextBoxColumn7.Width = 96;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "MachineCode";
            this.dataGridViewTextBoxColumn8.HeaderText = "MachineCode2";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.Visible = false;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "BucketNo";
            this.dataGridViewTextBoxColumn9.HeaderText = "桶号";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.Width = 146;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "MaterialNo";
            this.dataGridViewTextBoxColumn10.HeaderText = "原料编号";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.Width = 146;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "PartName";
            this.dataGridViewTextBoxColumn11.HeaderText = "原料名称";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.Width = 145;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.DataPropertyName = "MaterialWeight";
            dataGridViewCellStyle2.Format = "N1";
            this.dataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn12.HeaderText = "重量(g)";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.Width = 146;
            // 
            // lblCusWorkNo
            // 
            this.lblCusWorkNo.Location = new System.Drawing.Point(525, 10);
            this.lblCusWorkNo.Name = "lblCusWorkNo";
            this.lblCusWorkNo.Size = new System.Drawing.Size(80, 24);
            this.lblCusWorkNo.TabIndex = 3;
            this.lblCusWorkNo.Text = "客户工单号";
            this.lblCusWorkNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCusWorkNo
            // 
            this.txtCusWorkNo.Location = new System.Drawing.Point(611, 13);
            this.txtCusWorkNo.Name = "txtCusWorkNo";
            this.txtCusWorkNo.Size = new System.Drawing.Size(170, 21);
            this.txtCusWorkNo.TabIndex = 4;
            // 
            // frm_WorkOrderAdd
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(1229, 582);
            this.Controls.Add(this.cbClose);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Name = "frm_WorkOrderAdd";
            this.Text = "新建工单";
            this.Load += new System.EventHandler(this.frm_WorkOrderAdd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtLang)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormula)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormulaEntry)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.TextBox txtFormulaCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBatch;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView dgvFormula;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox txtFormula;
        private System.Windows.Forms.DataGridView dgvFormulaEntry;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cbClose;
        private System.Windows.Forms.ComboBox cmbFormulaGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn FGUID;
        private System.Windows.Forms.DataGridViewTextBoxColumn FormulaCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn FormulaName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FormulaGroupNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FormulaVersion;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaterialTotalWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn MachineCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn MachineCode2;
        private System.Windows.Forms.DataGridViewTextBoxColumn BucketNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaterialNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn PartName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaterialWeight;
        private System.Windows.Forms.ComboBox cmb1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.Label lblCusWorkNo;
        private System.Windows.Forms.TextBox txtCusWorkNo;
    }
}
