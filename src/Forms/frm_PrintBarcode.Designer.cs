namespace AutoScale.Forms
{
    partial class frm_PrintBarcode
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvWeighing = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCopies = new System.Windows.Forms.Label();
            this.txtPages = new System.Windows.Forms.TextBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.cbDateRange = new System.Windows.Forms.ComboBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.txtFormulaCode = new System.Windows.Forms.TextBox();
            this.txtWorkOrderNo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblWeightTime = new System.Windows.Forms.Label();
            this.lblFormulaNo = new System.Windows.Forms.Label();
            this.lblWorkOrderNo = new System.Windows.Forms.Label();
            this.WorkOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Batch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FormulaNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FormulaName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FormulaNameA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BatchWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WeighingTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Barcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CusWorkOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dtLang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWeighing)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvWeighing
            // 
            this.dgvWeighing.AllowUserToAddRows = false;
            this.dgvWeighing.AllowUserToDeleteRows = false;
            this.dgvWeighing.AllowUserToResizeRows = false;
            this.dgvWeighing.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvWeighing.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvWeighing.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvWeighing.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvWeighing.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.WorkOrderNo,
            this.Batch,
            this.FormulaNo,
            this.FormulaName,
            this.FormulaNameA,
            this.BatchWeight,
            this.WeighingTime,
            this.Barcode,
            this.ProductNo,
            this.CusWorkOrderNo});
            this.dgvWeighing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvWeighing.Location = new System.Drawing.Point(0, 77);
            this.dgvWeighing.Name = "dgvWeighing";
            this.dgvWeighing.ReadOnly = true;
            this.dgvWeighing.RowHeadersWidth = 60;
            this.dgvWeighing.RowTemplate.Height = 23;
            this.dgvWeighing.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvWeighing.Size = new System.Drawing.Size(1017, 577);
            this.dgvWeighing.TabIndex = 5;
            this.dgvWeighing.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvWeighing_RowStateChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblCopies);
            this.panel1.Controls.Add(this.txtPages);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.cbDateRange);
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.dtpTo);
            this.panel1.Controls.Add(this.dtpFrom);
            this.panel1.Controls.Add(this.txtFormulaCode);
            this.panel1.Controls.Add(this.txtWorkOrderNo);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lblWeightTime);
            this.panel1.Controls.Add(this.lblFormulaNo);
            this.panel1.Controls.Add(this.lblWorkOrderNo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1017, 77);
            this.panel1.TabIndex = 4;
            // 
            // lblCopies
            // 
            this.lblCopies.AutoSize = true;
            this.lblCopies.Location = new System.Drawing.Point(766, 46);
            this.lblCopies.Name = "lblCopies";
            this.lblCopies.Size = new System.Drawing.Size(77, 12);
            this.lblCopies.TabIndex = 7;
            this.lblCopies.Text = "Print Copies";
            // 
            // txtPages
            // 
            this.txtPages.Location = new System.Drawing.Point(849, 41);
            this.txtPages.Name = "txtPages";
            this.txtPages.Size = new System.Drawing.Size(100, 21);
            this.txtPages.TabIndex = 6;
            this.txtPages.Text = "1";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(650, 41);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(86, 23);
            this.btnPrint.TabIndex = 5;
            this.btnPrint.Text = "打印(&P)";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // cbDateRange
            // 
            this.cbDateRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDateRange.FormattingEnabled = true;
            this.cbDateRange.Location = new System.Drawing.Point(113, 43);
            this.cbDateRange.Name = "cbDateRange";
            this.cbDateRange.Size = new System.Drawing.Size(103, 20);
            this.cbDateRange.TabIndex = 3;
            this.cbDateRange.SelectedIndexChanged += new System.EventHandler(this.cbDateRange_SelectedIndexChanged);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(561, 41);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 4;
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(399, 43);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(147, 21);
            this.dtpTo.TabIndex = 2;
            this.dtpTo.TabStop = false;
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(229, 43);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(147, 21);
            this.dtpFrom.TabIndex = 1;
            this.dtpFrom.TabStop = false;
            // 
            // txtFormulaCode
            // 
            this.txtFormulaCode.Location = new System.Drawing.Point(344, 13);
            this.txtFormulaCode.MaxLength = 50;
            this.txtFormulaCode.Name = "txtFormulaCode";
            this.txtFormulaCode.Size = new System.Drawing.Size(124, 21);
            this.txtFormulaCode.TabIndex = 1;
            // 
            // txtWorkOrderNo
            // 
            this.txtWorkOrderNo.Location = new System.Drawing.Point(113, 13);
            this.txtWorkOrderNo.MaxLength = 20;
            this.txtWorkOrderNo.Name = "txtWorkOrderNo";
            this.txtWorkOrderNo.Size = new System.Drawing.Size(124, 21);
            this.txtWorkOrderNo.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(382, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "-";
            // 
            // lblWeightTime
            // 
            this.lblWeightTime.Location = new System.Drawing.Point(13, 43);
            this.lblWeightTime.Name = "lblWeightTime";
            this.lblWeightTime.Size = new System.Drawing.Size(94, 21);
            this.lblWeightTime.TabIndex = 0;
            this.lblWeightTime.Text = "称量时间";
            this.lblWeightTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFormulaNo
            // 
            this.lblFormulaNo.Location = new System.Drawing.Point(243, 12);
            this.lblFormulaNo.Name = "lblFormulaNo";
            this.lblFormulaNo.Size = new System.Drawing.Size(95, 20);
            this.lblFormulaNo.TabIndex = 0;
            this.lblFormulaNo.Text = "配方编号";
            this.lblFormulaNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWorkOrderNo
            // 
            this.lblWorkOrderNo.Location = new System.Drawing.Point(12, 12);
            this.lblWorkOrderNo.Name = "lblWorkOrderNo";
            this.lblWorkOrderNo.Size = new System.Drawing.Size(95, 20);
            this.lblWorkOrderNo.TabIndex = 0;
            this.lblWorkOrderNo.Text = "工单编号";
            this.lblWorkOrderNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WorkOrderNo
            // 
            this.WorkOrderNo.DataPropertyName = "WorkOrderNo";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.WorkOrderNo.DefaultCellStyle = dataGridViewCellStyle2;
            this.WorkOrderNo.HeaderText = "工单编号";
            this.WorkOrderNo.MinimumWidth = 150;
            this.WorkOrderNo.Name = "WorkOrderNo";
            this.WorkOrderNo.ReadOnly = true;
            this.WorkOrderNo.Width = 150;
            // 
            // Batch
            // 
            this.Batch.DataPropertyName = "Batch";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Batch.DefaultCellStyle = dataGridViewCellStyle3;
            this.Batch.HeaderText = "批次";
            this.Batch.MinimumWidth = 50;
            this.Batch.Name = "Batch";
            this.Batch.ReadOnly = true;
            this.Batch.Width = 54;
            // 
            // FormulaNo
            // 
            this.FormulaNo.DataPropertyName = "FormulaNo";
            this.FormulaNo.HeaderText = "配方编号";
            this.FormulaNo.MinimumWidth = 150;
            this.FormulaNo.Name = "FormulaNo";
            this.FormulaNo.ReadOnly = true;
            this.FormulaNo.Width = 150;
            // 
            // FormulaName
            // 
            this.FormulaName.DataPropertyName = "FormulaName";
            this.FormulaName.HeaderText = "配方名称";
            this.FormulaName.MinimumWidth = 150;
            this.FormulaName.Name = "FormulaName";
            this.FormulaName.ReadOnly = true;
            this.FormulaName.Width = 150;
            // 
            // FormulaNameA
            // 
            this.FormulaNameA.DataPropertyName = "FormulaGUIDA";
            this.FormulaNameA.HeaderText = "FormulaNameA";
            this.FormulaNameA.Name = "FormulaNameA";
            this.FormulaNameA.ReadOnly = true;
            this.FormulaNameA.Visible = false;
            this.FormulaNameA.Width = 102;
            // 
            // BatchWeight
            // 
            this.BatchWeight.DataPropertyName = "BatchWeight";
            this.BatchWeight.HeaderText = "重量";
            this.BatchWeight.MinimumWidth = 100;
            this.BatchWeight.Name = "BatchWeight";
            this.BatchWeight.ReadOnly = true;
            // 
            // WeighingTime
            // 
            this.WeighingTime.DataPropertyName = "WeighingTime";
            this.WeighingTime.HeaderText = "称量时间";
            this.WeighingTime.MinimumWidth = 150;
            this.WeighingTime.Name = "WeighingTime";
            this.WeighingTime.ReadOnly = true;
            this.WeighingTime.Width = 150;
            // 
            // Barcode
            // 
            this.Barcode.DataPropertyName = "Barcode";
            this.Barcode.HeaderText = "条码";
            this.Barcode.MinimumWidth = 200;
            this.Barcode.Name = "Barcode";
            this.Barcode.ReadOnly = true;
            this.Barcode.Width = 200;
            // 
            // ProductNo
            // 
            this.ProductNo.DataPropertyName = "ProductNo";
            this.ProductNo.HeaderText = "ProductNo";
            this.ProductNo.Name = "ProductNo";
            this.ProductNo.ReadOnly = true;
            this.ProductNo.Visible = false;
            this.ProductNo.Width = 84;
            // 
            // CusWorkOrderNo
            // 
            this.CusWorkOrderNo.DataPropertyName = "CusWorkOrderNo";
            this.CusWorkOrderNo.HeaderText = "CusWorkOrderNo";
            this.CusWorkOrderNo.Name = "CusWorkOrderNo";
            this.CusWorkOrderNo.ReadOnly = true;
            this.CusWorkOrderNo.Visible = false;
            this.CusWorkOrderNo.Width = 114;
            // 
            // frm_PrintBarcode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1017, 654);
            this.Controls.Add(this.dgvWeighing);
            this.Controls.Add(this.panel1);
            this.Name = "frm_PrintBarcode";
            this.Text = "条码打印";
            this.Load += new System.EventHandler(this.frm_PrintBarcode_Load);
            this.Shown += new System.EventHandler(this.frm_PrintBarcode_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dtLang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWeighing)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.DataGridView dgvWeighing;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblCopies;
        private System.Windows.Forms.TextBox txtPages;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.ComboBox cbDateRange;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.TextBox txtFormulaCode;
        private System.Windows.Forms.TextBox txtWorkOrderNo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblWeightTime;
        private System.Windows.Forms.Label lblFormulaNo;
        private System.Windows.Forms.Label lblWorkOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn WorkOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Batch;
        private System.Windows.Forms.DataGridViewTextBoxColumn FormulaNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FormulaName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FormulaNameA;
        private System.Windows.Forms.DataGridViewTextBoxColumn BatchWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn WeighingTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Barcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn CusWorkOrderNo;
    }
}
