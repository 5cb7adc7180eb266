namespace SpeedSearch.Forms
{
    partial class FormMain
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
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cboIndexes = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboMode = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNotContains = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtExtensions = new System.Windows.Forms.TextBox();
            this.chkIncremental = new System.Windows.Forms.CheckBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnIndexes = new System.Windows.Forms.Button();
            this.btnReindex = new System.Windows.Forms.Button();
            this.grdResult = new System.Windows.Forms.DataGridView();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DirName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ScoreStr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DateModified = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DateCreated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblCount = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdResult)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cboIndexes);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtSearch);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cboMode);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtNotContains);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txtExtensions);
            this.panel1.Controls.Add(this.chkIncremental);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.btnIndexes);
            this.panel1.Controls.Add(this.btnReindex);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(884, 92);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Text = "Índice";
            // 
            // cboIndexes
            // 
            this.cboIndexes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIndexes.Location = new System.Drawing.Point(12, 25);
            this.cboIndexes.Name = "cboIndexes";
            this.cboIndexes.Size = new System.Drawing.Size(150, 21);
            this.cboIndexes.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(172, 9);
            this.label2.Name = "label2";
            this.label2.Text = "Palavras";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(172, 25);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(380, 20);
            this.txtSearch.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(562, 9);
            this.label3.Name = "label3";
            this.label3.Text = "Modo";
            // 
            // cboMode
            // 
            this.cboMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMode.Location = new System.Drawing.Point(562, 25);
            this.cboMode.Name = "cboMode";
            this.cboMode.Size = new System.Drawing.Size(100, 21);
            this.cboMode.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 50);
            this.label4.Name = "label4";
            this.label4.Text = "Não contém";
            // 
            // txtNotContains
            // 
            this.txtNotContains.Location = new System.Drawing.Point(12, 66);
            this.txtNotContains.Name = "txtNotContains";
            this.txtNotContains.Size = new System.Drawing.Size(310, 20);
            this.txtNotContains.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(332, 50);
            this.label5.Name = "label5";
            this.label5.Text = "Extensões";
            // 
            // txtExtensions
            // 
            this.txtExtensions.Location = new System.Drawing.Point(332, 66);
            this.txtExtensions.Name = "txtExtensions";
            this.txtExtensions.Size = new System.Drawing.Size(150, 20);
            this.txtExtensions.TabIndex = 5;
            this.toolTip1.SetToolTip(this.txtExtensions, "Por exemplo: cs; txt");
            // 
            // chkIncremental
            // 
            this.chkIncremental.AutoSize = true;
            this.chkIncremental.Location = new System.Drawing.Point(492, 68);
            this.chkIncremental.Name = "chkIncremental";
            this.chkIncremental.TabIndex = 6;
            this.chkIncremental.Text = "Pesquisar nos resultados";
            this.chkIncremental.UseVisualStyleBackColor = true;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(672, 24);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(90, 23);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.Text = "Pesquisar";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnIndexes
            // 
            this.btnIndexes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnIndexes.Location = new System.Drawing.Point(782, 24);
            this.btnIndexes.Name = "btnIndexes";
            this.btnIndexes.Size = new System.Drawing.Size(90, 23);
            this.btnIndexes.TabIndex = 8;
            this.btnIndexes.Text = "Índices";
            this.toolTip1.SetToolTip(this.btnIndexes, "Cria, altera e exclui índices");
            this.btnIndexes.UseVisualStyleBackColor = true;
            this.btnIndexes.Click += new System.EventHandler(this.btnIndexes_Click);
            // 
            // btnReindex
            // 
            this.btnReindex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReindex.Location = new System.Drawing.Point(782, 64);
            this.btnReindex.Name = "btnReindex";
            this.btnReindex.Size = new System.Drawing.Size(90, 23);
            this.btnReindex.TabIndex = 9;
            this.btnReindex.Text = "Reindexar";
            this.toolTip1.SetToolTip(this.btnReindex, "Reindexa somente os arquivos alterados ou novos");
            this.btnReindex.UseVisualStyleBackColor = true;
            this.btnReindex.Click += new System.EventHandler(this.btnReindex_Click);
            // 
            // grdResult
            // 
            this.grdResult.AllowUserToAddRows = false;
            this.grdResult.AllowUserToDeleteRows = false;
            this.grdResult.AutoGenerateColumns = false;
            this.grdResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FileName,
            this.DirName,
            this.ScoreStr,
            this.FileSize,
            this.DateModified,
            this.DateCreated,
            this.FullName});
            this.grdResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdResult.Location = new System.Drawing.Point(0, 92);
            this.grdResult.Name = "grdResult";
            this.grdResult.ReadOnly = true;
            this.grdResult.RowHeadersVisible = false;
            this.grdResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdResult.Size = new System.Drawing.Size(884, 446);
            this.grdResult.TabIndex = 10;
            // 
            // FileName
            // 
            this.FileName.DataPropertyName = "FileName";
            this.FileName.HeaderText = "Arquivo";
            this.FileName.Name = "FileName";
            this.FileName.Width = 160;
            // 
            // DirName
            // 
            this.DirName.DataPropertyName = "DirName";
            this.DirName.HeaderText = "Diretório";
            this.DirName.Name = "DirName";
            // 
            // ScoreStr
            // 
            this.ScoreStr.DataPropertyName = "ScoreStr";
            this.ScoreStr.HeaderText = "Relevância";
            this.ScoreStr.Name = "ScoreStr";
            this.ScoreStr.Width = 70;
            // 
            // FileSize
            // 
            this.FileSize.DataPropertyName = "FileSize";
            this.FileSize.HeaderText = "Tamanho";
            this.FileSize.Name = "FileSize";
            this.FileSize.Width = 70;
            // 
            // DateModified
            // 
            this.DateModified.DataPropertyName = "DateModified";
            this.DateModified.HeaderText = "Alterado em";
            this.DateModified.Name = "DateModified";
            this.DateModified.Width = 120;
            // 
            // DateCreated
            // 
            this.DateCreated.DataPropertyName = "DateCreated";
            this.DateCreated.HeaderText = "Criado em";
            this.DateCreated.Name = "DateCreated";
            this.DateCreated.Width = 120;
            // 
            // FullName
            // 
            this.FullName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.FullName.DataPropertyName = "FullName";
            this.FullName.HeaderText = "Caminho completo";
            this.FullName.Name = "FullName";
            // 
            // lblCount
            // 
            this.lblCount.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblCount.Location = new System.Drawing.Point(0, 538);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(884, 23);
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormMain
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.grdResult);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.panel1);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SpeedSearch";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdResult)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboIndexes;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboMode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtNotContains;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtExtensions;
        private System.Windows.Forms.CheckBox chkIncremental;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnIndexes;
        private System.Windows.Forms.Button btnReindex;
        private System.Windows.Forms.DataGridView grdResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DirName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ScoreStr;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn DateModified;
        private System.Windows.Forms.DataGridViewTextBoxColumn DateCreated;
        private System.Windows.Forms.DataGridViewTextBoxColumn FullName;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
