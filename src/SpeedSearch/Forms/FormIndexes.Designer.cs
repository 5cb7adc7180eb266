using System;

namespace SpeedSearch.Forms
{
    partial class FormIndexes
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lstIndexes = new System.Windows.Forms.ListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnDeleteIndex = new System.Windows.Forms.Button();
            this.btnReindexAll = new System.Windows.Forms.Button();
            this.btnNewIndex = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.grdDirectories = new System.Windows.Forms.DataGridView();
            this.DirectoryId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IndexId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DirName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Path = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSelDir = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColDelRow = new System.Windows.Forms.DataGridViewButtonColumn();
            this.config = new SpeedSearch.Config();
            this.label2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtExtensions = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDirDev = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDirectories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.config)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Ivory;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lstIndexes);
            this.splitContainer1.Panel1.Controls.Add(this.panel2);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grdDirectories);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.panel3);
            this.splitContainer1.Size = new System.Drawing.Size(871, 425);
            this.splitContainer1.SplitterDistance = 264;
            this.splitContainer1.SplitterWidth = 6;
            this.splitContainer1.TabIndex = 5;
            // 
            // lstIndexes
            // 
            this.lstIndexes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstIndexes.FormattingEnabled = true;
            this.lstIndexes.Location = new System.Drawing.Point(0, 23);
            this.lstIndexes.Name = "lstIndexes";
            this.lstIndexes.Size = new System.Drawing.Size(264, 368);
            this.lstIndexes.TabIndex = 1;
            this.lstIndexes.SelectedIndexChanged += new System.EventHandler(this.lstIndexes_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnDeleteIndex);
            this.panel2.Controls.Add(this.btnReindexAll);
            this.panel2.Controls.Add(this.btnNewIndex);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 391);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(264, 34);
            this.panel2.TabIndex = 4;
            // 
            // btnDeleteIndex
            // 
            this.btnDeleteIndex.Location = new System.Drawing.Point(92, 4);
            this.btnDeleteIndex.Name = "btnDeleteIndex";
            this.btnDeleteIndex.Size = new System.Drawing.Size(80, 23);
            this.btnDeleteIndex.TabIndex = 4;
            this.btnDeleteIndex.Text = "Excluir índice";
            this.btnDeleteIndex.UseVisualStyleBackColor = true;
            this.btnDeleteIndex.Click += new System.EventHandler(this.btnDeleteIndex_Click);
            // 
            // btnReindexAll
            // 
            this.btnReindexAll.Location = new System.Drawing.Point(180, 4);
            this.btnReindexAll.Name = "btnReindexAll";
            this.btnReindexAll.Size = new System.Drawing.Size(80, 23);
            this.btnReindexAll.TabIndex = 4;
            this.btnReindexAll.Text = "Reindexar";
            this.toolTip1.SetToolTip(this.btnReindexAll, "Percorre todos os diretórios, de todos os índices\r\ne reindexa somente os arquivos" +
        " alterados ou novos.\r\nEste processo pode demorar, dependendo do tamanho dos dir" +
        "etórios.");
            this.btnReindexAll.UseVisualStyleBackColor = true;
            this.btnReindexAll.Click += new System.EventHandler(this.btnReindexAll_Click);
            // 
            // btnNewIndex
            // 
            this.btnNewIndex.Location = new System.Drawing.Point(4, 4);
            this.btnNewIndex.Name = "btnNewIndex";
            this.btnNewIndex.Size = new System.Drawing.Size(80, 23);
            this.btnNewIndex.TabIndex = 4;
            this.btnNewIndex.Text = "Novo índice";
            this.btnNewIndex.UseVisualStyleBackColor = true;
            this.btnNewIndex.Click += new System.EventHandler(this.btnNewIndex_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(264, 23);
            this.label1.TabIndex = 3;
            this.label1.Text = "Índices";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grdDirectories
            // 
            dataGridViewCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grdDirectories.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
            this.grdDirectories.AutoGenerateColumns = false;
            this.grdDirectories.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grdDirectories.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdDirectories.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDirectories.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DirectoryId,
            this.IndexId,
            this.DirName,
            this.Path,
            this.ColSelDir,
            this.ColDelRow});
            this.grdDirectories.DataMember = "Directories";
            this.grdDirectories.DataSource = this.config;
            this.grdDirectories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDirectories.Location = new System.Drawing.Point(0, 120);
            this.grdDirectories.Name = "grdDirectories";
            this.grdDirectories.RowHeadersVisible = false;
            this.grdDirectories.Size = new System.Drawing.Size(601, 305);
            this.grdDirectories.TabIndex = 1;
            this.grdDirectories.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDirectories_CellContentClick);
            this.grdDirectories.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDirectories_CellEndEdit);
            this.grdDirectories.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDirectories_RowEnter);
            this.grdDirectories.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grdDirectories_RowsAdded);
            this.grdDirectories.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.grdDirectories_UserAddedRow);
            // 
            // DirectoryId
            // 
            this.DirectoryId.DataPropertyName = "DirectoryId";
            this.DirectoryId.HeaderText = "DirectoryId";
            this.DirectoryId.Name = "DirectoryId";
            this.DirectoryId.Visible = false;
            // 
            // IndexId
            // 
            this.IndexId.DataPropertyName = "IndexId";
            this.IndexId.HeaderText = "IndexId";
            this.IndexId.Name = "IndexId";
            this.IndexId.Visible = false;
            // 
            // DirName
            // 
            this.DirName.DataPropertyName = "DirName";
            this.DirName.HeaderText = "Nome do diretório";
            this.DirName.Name = "DirName";
            this.DirName.Width = 180;
            // 
            // Path
            // 
            this.Path.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Path.DataPropertyName = "Path";
            this.Path.HeaderText = "Caminho completo";
            this.Path.Name = "Path";
            // 
            // ColSelDir
            // 
            this.ColSelDir.HeaderText = "...";
            this.ColSelDir.Name = "ColSelDir";
            this.ColSelDir.Text = "...";
            this.ColSelDir.ToolTipText = "Seleciona um diretório";
            this.ColSelDir.UseColumnTextForButtonValue = true;
            this.ColSelDir.Width = 22;
            // 
            // ColDelRow
            // 
            this.ColDelRow.HeaderText = "X";
            this.ColDelRow.Name = "ColDelRow";
            this.ColDelRow.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColDelRow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColDelRow.Text = "X";
            this.ColDelRow.ToolTipText = "Exclui a linha";
            this.ColDelRow.UseColumnTextForButtonValue = true;
            this.ColDelRow.Width = 22;
            // 
            // config
            // 
            this.config.DataSetName = "Config";
            this.config.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(601, 23);
            this.label2.TabIndex = 4;
            this.label2.Text = "Diretórios";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtExtensions);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(601, 97);
            this.panel3.TabIndex = 5;
            // 
            // txtExtensions
            // 
            this.txtExtensions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExtensions.Location = new System.Drawing.Point(17, 26);
            this.txtExtensions.Multiline = true;
            this.txtExtensions.Name = "txtExtensions";
            this.txtExtensions.Size = new System.Drawing.Size(572, 52);
            this.txtExtensions.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Extensões indexadas";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnDirDev);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 425);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(871, 37);
            this.panel1.TabIndex = 6;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(783, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancelar";
            this.toolTip1.SetToolTip(this.btnCancel, "Fecha a janela sem gravar as alterações");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDirDev
            // 
            this.btnDirDev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDirDev.Location = new System.Drawing.Point(502, 7);
            this.btnDirDev.Name = "btnDirDev";
            this.btnDirDev.Size = new System.Drawing.Size(182, 23);
            this.btnDirDev.TabIndex = 4;
            this.btnDirDev.Text = "Adicionar/Atualizar diretório DEV";
            this.toolTip1.SetToolTip(this.btnDirDev, "Adiciona/atualiza diretório DEV, separando por Branch");
            this.btnDirDev.UseVisualStyleBackColor = true;
            this.btnDirDev.Click += new System.EventHandler(this.btnDirDev_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(696, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Gravar";
            this.toolTip1.SetToolTip(this.btnSave, "Grava as alterações");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FormIndexes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(871, 462);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Name = "FormIndexes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Índices";
            this.Load += new System.EventHandler(this.FormIndexes_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDirectories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.config)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private SpeedSearch.Config config;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnDirDev;
        private System.Windows.Forms.Button btnReindexAll;
        private System.Windows.Forms.ListBox lstIndexes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView grdDirectories;
        private System.Windows.Forms.Button btnNewIndex;
        private System.Windows.Forms.Button btnDeleteIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn DirectoryId;
        private System.Windows.Forms.DataGridViewTextBoxColumn IndexId;
        private System.Windows.Forms.DataGridViewTextBoxColumn DirName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Path;
        private System.Windows.Forms.DataGridViewButtonColumn ColSelDir;
        private System.Windows.Forms.DataGridViewButtonColumn ColDelRow;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtExtensions;
    }
}
