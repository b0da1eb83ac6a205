namespace AutoScale.Forms
{
    partial class frm_WorkOrderFormula_B
    {
        /// <summary>
        ///  Required designer variable.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvWoFormula = new System.Windows.Forms.DataGridView();
            this.ChannelNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaterialNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaterialWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Speed2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Speed3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Inching = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DropDiff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tolerance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvWoFormulaA = new System.Windows.Forms.DataGridView();
            this.ChannelNoA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaterialNoA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaterialWeightA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Speed2A = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Speed3A = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InchingA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DropDiffA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToleranceA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.dtLang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWoFormula)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWoFormulaA)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvWoFormula
            // 
            this.dgvWoFormula.AllowUserToAddRows = false;
            this.dgvWoFormula.AllowUserToDeleteRows = false;
            this.dgvWoFormula.AllowUserToResizeRows = false;
            this.dgvWoFormula.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvWoFormula.BackgroundColor = System.Drawing.Color.White;
            this.dgvWoFormula.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvWoFormula.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ChannelNo,
            this.MaterialNo,
            this.MaterialWeight,
            this.Speed2,
            this.Speed3,
            this.Inching,
            this.DropDiff,
            this.Tolerance});
            this.dgvWoFormula.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvWoFormula.Location = new System.Drawing.Point(3, 3);
            this.dgvWoFormula.Name = "dgvWoFormula";
            this.dgvWoFormula.ReadOnly = true;
            this.dgvWoFormula.RowHeadersVisible = false;
            this.dgvWoFormula.RowTemplate.Height = 23;
            this.dgvWoFormula.Size = new System.Drawing.Size(662, 444);
            this.dgvWoFormula.TabIndex = 0;
            // 
            // ChannelNo
            // 
            this.ChannelNo.DataPropertyName = "ChannelNo";
            this.ChannelNo.HeaderText = "料桶编号";
            this.ChannelNo.Name = "ChannelNo";
            this.ChannelNo.ReadOnly = true;
            // 
            // MaterialNo
            // 
            this.MaterialNo.DataPropertyName = "MaterialNo";
            this.MaterialNo.HeaderText = "原料编号";
            this.MaterialNo.Name = "MaterialNo";
            this.MaterialNo.ReadOnly = true;
            // 
            // MaterialWeight
            // 
            this.MaterialWeight.DataPropertyName = "MaterialWeight";
            dataGridViewCellStyle1.Format = "N1";
            this.MaterialWeight.DefaultCellStyle = dataGridViewCellStyle1;
            this.MaterialWeight.HeaderText = "原料重量";
            this.MaterialWeight.Name = "MaterialWeight";
            this.MaterialWeight.ReadOnly = true;
            // 
            // Speed2
            // 
            this.Speed2.DataPropertyName = "Speed2";
            dataGridViewCellStyle2.Format = "N1";
            this.Speed2.DefaultCellStyle = dataGridViewCellStyle2;
            this.Speed2.HeaderText = "二段速";
            this.Speed2.Name = "Speed2";
            this.Speed2.ReadOnly = true;
            this.Speed2.Visible = false;
            // 
            // Speed3
            // 
            this.Speed3.DataPropertyName = "Speed3";
            dataGridViewCellStyle3.Format = "N1";
            this.Speed3.DefaultCellStyle = dataGridViewCellStyle3;
            this.Speed3.HeaderText = "三段速";
            this.Speed3.Name = "Speed3";
            this.Speed3.ReadOnly = true;
            this.Speed3.Visible = false;
            // 
            // Inching
            // 
            this.Inching.DataPropertyName = "Inching";
            dataGridViewCellStyle4.Format = "N1";
            this.Inching.DefaultCellStyle = dataGridViewCellStyle4;
            this.Inching.HeaderText = "寸动";
            this.Inching.Name = "Inching";
            this.Inching.ReadOnly = true;
            this.Inching.Visible = false;
            // 
            // DropDiff
            // 
            this.DropDiff.DataPropertyName = "DropDiff";
            dataGridViewCellStyle5.Format = "N1";
            this.DropDiff.DefaultCellStyle = dataGridViewCellStyle5;
            this.DropDiff.HeaderText = "落差";
            this.DropDiff.Name = "DropDiff";
            this.DropDiff.ReadOnly = true;
            // 
            // Tolerance
            // 
            this.Tolerance.DataPropertyName = "Tolerance";
            dataGridViewCellStyle6.Format = "N1";
            this.Tolerance.DefaultCellStyle = dataGridViewCellStyle6;
            this.Tolerance.HeaderText = "超差";
            this.Tolerance.Name = "Tolerance";
            this.Tolerance.ReadOnly = true;
            // 
            // dgvWoFormulaA
            // 
            this.dgvWoFormulaA.AllowUserToAddRows = false;
            this.dgvWoFormulaA.AllowUserToDeleteRows = false;
            this.dgvWoFormulaA.AllowUserToResizeRows = false;
            this.dgvWoFormulaA.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvWoFormulaA.BackgroundColor = System.Drawing.Color.White;
            this.dgvWoFormulaA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvWoFormulaA.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ChannelNoA,
            this.MaterialNoA,
            this.MaterialWeightA,
            this.Speed2A,
            this.Speed3A,
            this.InchingA,
            this.DropDiffA,
            this.ToleranceA});
            this.dgvWoFormulaA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvWoFormulaA.Location = new System.Drawing.Point(3, 3);
            this.dgvWoFormulaA.Name = "dgvWoFormulaA";
            this.dgvWoFormulaA.ReadOnly = true;
            this.dgvWoFormulaA.RowHeadersVisible = false;
            this.dgvWoFormulaA.RowTemplate.Height = 23;
            this.dgvWoFormulaA.Size = new System.Drawing.Size(662, 444);
            this.dgvWoFormulaA.TabIndex = 1;
            // 
            // ChannelNoA
            // 
            this.ChannelNoA.DataPropertyName = "ChannelNo";
            this.ChannelNoA.HeaderText = "料桶编号";
            this.ChannelNoA.Name = "ChannelNoA";
            this.ChannelNoA.ReadOnly = true;
            // 
            // MaterialNoA
            // 
            this.MaterialNoA.DataPropertyName = "MaterialNo";
            this.MaterialNoA.HeaderText = "原料编号";
            this.MaterialNoA.Name = "MaterialNoA";
            this.MaterialNoA.ReadOnly = true;
            // 
            // MaterialWeightA
            // 
            this.MaterialWeightA.DataPropertyName = "MaterialWeight";
            dataGridViewCellStyle7.Format = "N1";
            this.MaterialWeightA.DefaultCellStyle = dataGridViewCellStyle7;
            this.MaterialWeightA.HeaderText = "原料重量";
            this.MaterialWeightA.Name = "MaterialWeightA";
            this.MaterialWeightA.ReadOnly = true;
            // 
            // Speed2A
            // 
            this.Speed2A.DataPropertyName = "Speed2";
            dataGridViewCellStyle8.Format = "N1";
            this.Speed2A.DefaultCellStyle = dataGridViewCellStyle8;
            this.Speed2A.HeaderText = "二段速";
            this.Speed2A.Name = "Speed2A";
            this.Speed2A.ReadOnly = true;
            this.Speed2A.Visible = false;
            // 
            // Speed3A
            // 
            this.Speed3A.DataPropertyName = "Speed3";
            dataGridViewCellStyle9.Format = "N1";
            this.Speed3A.DefaultCellStyle = dataGridViewCellStyle9;
            this.Speed3A.HeaderText = "三段速";
            this.Speed3A.Name = "Speed3A";
            this.Speed3A.ReadOnly = true;
            this.Speed3A.Visible = false;
            // 
            // InchingA
            // 
            this.InchingA.DataPropertyName = "Inching";
            dataGridViewCellStyle10.Format = "N1";
            this.InchingA.DefaultCellStyle = dataGridViewCellStyle10;
            this.InchingA.HeaderText = "寸动";
            this.InchingA.Name = "InchingA";
            this.InchingA.ReadOnly = true;
            this.InchingA.Visible = false;
            // 
            // DropDiffA
            // 
            this.DropDiffA.DataPropertyName = "DropDiff";
            dataGridViewCellStyle11.Format = "N1";
            this.DropDiffA.DefaultCellStyle = dataGridViewCellStyle11;
            this.DropDiffA.HeaderText = "落差";
            this.DropDiffA.Name = "DropDiffA";
            this.DropDiffA.ReadOnly = true;
            // 
            // ToleranceA
            // 
            this.ToleranceA.DataPropertyName = "Tolerance";
            dataGridViewCellStyle12.Format = "N1";
            this.ToleranceA.DefaultCellStyle = dataGridViewCellStyle12;
            this.ToleranceA.HeaderText = "超差";
            this.ToleranceA.Name = "ToleranceA";
            this.ToleranceA.ReadOnly = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(676, 476);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgvWoFormula);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(668, 450);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "配方B";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dgvWoFormulaA);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(668, 450);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "配方A";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // frm_WorkOrderFormula_B
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(676, 476);
            this.Controls.Add(this.tabControl1);
            this.Name = "frm_WorkOrderFormula_B";
            this.Text = "工单配方及参数";
            this.Load += new System.EventHandler(this.frm_WorkOrderFormula_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtLang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWoFormula)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWoFormulaA)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvWoFormula;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChannelNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaterialNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaterialWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn Speed2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Speed3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Inching;
        private System.Windows.Forms.DataGridViewTextBoxColumn DropDiff;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tolerance;
        private System.Windows.Forms.DataGridView dgvWoFormulaA;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChannelNoA;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaterialNoA;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaterialWeightA;
        private System.Windows.Forms.DataGridViewTextBoxColumn Speed2A;
        private System.Windows.Forms.DataGridViewTextBoxColumn Speed3A;
        private System.Windows.Forms.DataGridViewTextBoxColumn InchingA;
        private System.Windows.Forms.DataGridViewTextBoxColumn DropDiffA;
        private System.Windows.Forms.DataGridViewTextBoxColumn ToleranceA;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
    }
}
