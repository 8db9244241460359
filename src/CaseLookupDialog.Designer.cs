namespace Qualador.UX.WinForms.Dialogs
{
    partial class CaseLookupDialog
    {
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
            tabControlCriteria = new TabControl();
            tabPageCaseNumber = new TabPage();
            meCaseNumber = new MaskedTextBox();
            label1 = new Label();
            tabPage2 = new TabPage();
            tabPage3 = new TabPage();
            tabPage4 = new TabPage();
            tabPage5 = new TabPage();
            tabPage6 = new TabPage();
            tabPage7 = new TabPage();
            cbActiveOnly = new CheckBox();
            cbIncludeExcluded = new CheckBox();
            buttonSearch = new Button();
            panel1 = new Panel();
            labelCases = new Label();
            buttonSelect = new Button();
            buttonCancel = new Button();
            panel2 = new Panel();
            panel3 = new Panel();
            pictureBox1 = new PictureBox();
            datagridResults = new DataGridView();
            labelStatus = new Label();
            progressBar = new ProgressBar();
            tabControlCriteria.SuspendLayout();
            tabPageCaseNumber.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)datagridResults).BeginInit();
            SuspendLayout();
            // 
            // tabControlCriteria
            // 
            tabControlCriteria.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tabControlCriteria.Controls.Add(tabPageCaseNumber);
            tabControlCriteria.Controls.Add(tabPage2);
            tabControlCriteria.Controls.Add(tabPage3);
            tabControlCriteria.Controls.Add(tabPage4);
            tabControlCriteria.Controls.Add(tabPage5);
            tabControlCriteria.Controls.Add(tabPage6);
            tabControlCriteria.Controls.Add(tabPage7);
            tabControlCriteria.Location = new Point(113, 12);
            tabControlCriteria.Name = "tabControlCriteria";
            tabControlCriteria.SelectedIndex = 0;
            tabControlCriteria.Size = new Size(940, 318);
            tabControlCriteria.TabIndex = 0;
            // 
            // tabPageCaseNumber
            // 
            tabPageCaseNumber.Controls.Add(meCaseNumber);
            tabPageCaseNumber.Controls.Add(label1);
            tabPageCaseNumber.Location = new Point(4, 39);
            tabPageCaseNumber.Name = "tabPageCaseNumber";
            tabPageCaseNumber.Padding = new Padding(3);
            tabPageCaseNumber.Size = new Size(932, 275);
            tabPageCaseNumber.TabIndex = 0;
            tabPageCaseNumber.Text = "By Case Number";
            tabPageCaseNumber.UseVisualStyleBackColor = true;
            // 
            // meCaseNumber
            // 
            meCaseNumber.Location = new Point(200, 32);
            meCaseNumber.Name = "meCaseNumber";
            meCaseNumber.Size = new Size(190, 35);
            meCaseNumber.TabIndex = 1;
            // 
            // label1
            // 
            label1.Location = new Point(44, 27);
            label1.Name = "label1";
            label1.Size = new Size(100, 40);
            label1.TabIndex = 0;
            label1.Text = "label1";
            // 
            // tabPage2
            // 
            tabPage2.Location = new Point(4, 39);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(932, 275);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "tabPage2";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            tabPage3.Location = new Point(4, 39);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new Padding(3);
            tabPage3.Size = new Size(932, 275);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "tabPage3";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            tabPage4.Location = new Point(4, 39);
            tabPage4.Name = "tabPage4";
            tabPage4.Padding = new Padding(3);
            tabPage4.Size = new Size(932, 275);
            tabPage4.TabIndex = 3;
            tabPage4.Text = "tabPage4";
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            tabPage5.Location = new Point(4, 39);
            tabPage5.Name = "tabPage5";
            tabPage5.Padding = new Padding(3);
            tabPage5.Size = new Size(932, 275);
            tabPage5.TabIndex = 4;
            tabPage5.Text = "tabPage5";
            tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            tabPage6.Location = new Point(4, 39);
            tabPage6.Name = "tabPage6";
            tabPage6.Padding = new Padding(3);
            tabPage6.Size = new Size(932, 275);
            tabPage6.TabIndex = 5;
            tabPage6.Text = "tabPage6";
            tabPage6.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            tabPage7.Location = new Point(4, 39);
            tabPage7.Name = "tabPage7";
            tabPage7.Padding = new Padding(3);
            tabPage7.Size = new Size(932, 275);
            tabPage7.TabIndex = 6;
            tabPage7.Text = "tabPage7";
            tabPage7.UseVisualStyleBackColor = true;
            // 
            // cbActiveOnly
            // 
            cbActiveOnly.AutoSize = true;
            cbActiveOnly.Location = new Point(117, 336);
            cbActiveOnly.Name = "cbActiveOnly";
            cbActiveOnly.Size = new Size(204, 34);
            cbActiveOnly.TabIndex = 1;
            cbActiveOnly.Text = "Active Cases Only";
            cbActiveOnly.UseVisualStyleBackColor = true;
            // 
            // cbIncludeExcluded
            // 
            cbIncludeExcluded.AutoSize = true;
            cbIncludeExcluded.Location = new Point(373, 336);
            cbIncludeExcluded.Name = "cbIncludeExcluded";
            cbIncludeExcluded.Size = new Size(255, 34);
            cbIncludeExcluded.TabIndex = 2;
            cbIncludeExcluded.Text = "Include Excluded Cases";
            cbIncludeExcluded.UseVisualStyleBackColor = true;
            // 
            // buttonSearch
            // 
            buttonSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonSearch.AutoSize = true;
            buttonSearch.Location = new Point(960, 336);
            buttonSearch.Name = "buttonSearch";
            buttonSearch.Size = new Size(93, 41);
            buttonSearch.TabIndex = 3;
            buttonSearch.Text = "Search";
            buttonSearch.UseVisualStyleBackColor = true;
            buttonSearch.Click += buttonSearch_Click;
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel1.Location = new Point(116, 385);
            panel1.Name = "panel1";
            panel1.Size = new Size(935, 10);
            panel1.TabIndex = 4;
            // 
            // labelCases
            // 
            labelCases.AutoSize = true;
            labelCases.Location = new Point(117, 409);
            labelCases.Name = "labelCases";
            labelCases.Size = new Size(339, 30);
            labelCases.TabIndex = 5;
            labelCases.Text = "Cases That Match Selected Criteria:";
            labelCases.Click += labelCases_Click;
            // 
            // buttonSelect
            // 
            buttonSelect.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonSelect.AutoSize = true;
            buttonSelect.DialogResult = DialogResult.OK;
            buttonSelect.Location = new Point(806, 907);
            buttonSelect.Name = "buttonSelect";
            buttonSelect.Size = new Size(128, 41);
            buttonSelect.TabIndex = 8;
            buttonSelect.Text = "Select Case";
            buttonSelect.UseVisualStyleBackColor = true;
            buttonSelect.Click += buttonSelect_Click;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.AutoSize = true;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(940, 907);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(111, 41);
            buttonCancel.TabIndex = 9;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            panel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            panel2.Controls.Add(panel3);
            panel2.Controls.Add(pictureBox1);
            panel2.Location = new Point(12, 12);
            panel2.Name = "panel2";
            panel2.Size = new Size(80, 936);
            panel2.TabIndex = 10;
            // 
            // panel3
            // 
            panel3.Location = new Point(8, 8);
            panel3.Name = "panel3";
            panel3.Size = new Size(64, 64);
            panel3.TabIndex = 1;
            // 
            // pictureBox1
            // 
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.Location = new Point(0, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(80, 936);
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // datagridResults
            // 
            datagridResults.ColumnHeadersHeight = 40;
            datagridResults.Location = new Point(127, 451);
            datagridResults.Name = "datagridResults";
            datagridResults.RowHeadersWidth = 72;
            datagridResults.Size = new Size(921, 444);
            datagridResults.TabIndex = 11;
            datagridResults.CellFormatting += OnCellFormatting;
            // 
            // labelStatus
            // 
            labelStatus.Location = new Point(127, 913);
            labelStatus.Name = "labelStatus";
            labelStatus.Size = new Size(664, 34);
            labelStatus.TabIndex = 12;
            // 
            // progressBar
            // 
            progressBar.Location = new Point(663, 346);
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(277, 23);
            progressBar.TabIndex = 13;
            progressBar.Visible = false;
            // 
            // CaseLookupDialog
            // 
            AcceptButton = buttonSearch;
            AutoScaleDimensions = new SizeF(12F, 30F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonCancel;
            ClientSize = new Size(1075, 960);
            Controls.Add(progressBar);
            Controls.Add(labelStatus);
            Controls.Add(datagridResults);
            Controls.Add(panel2);
            Controls.Add(buttonCancel);
            Controls.Add(buttonSelect);
            Controls.Add(labelCases);
            Controls.Add(panel1);
            Controls.Add(buttonSearch);
            Controls.Add(cbIncludeExcluded);
            Controls.Add(cbActiveOnly);
            Controls.Add(tabControlCriteria);
            HelpButton = true;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Text = "Search for Case";
            Load += CaseLookupDialog_Load;
            tabControlCriteria.ResumeLayout(false);
            tabPageCaseNumber.ResumeLayout(false);
            tabPageCaseNumber.PerformLayout();
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)datagridResults).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label label1;
        private MaskedTextBox meCaseNumber;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private PictureBox pictureBox1;
        private Button buttonSelect;
        private Button buttonCancel;
        private Panel panel2;
        private Panel panel3;
        private DataGridView datagridResults;
        private Label labelStatus;
        private Label labelCases;
        private TabControl tabControlCriteria;
        private TabPage tabPageCaseNumber;
        private TabPage tabPage2;
        private CheckBox cbActiveOnly;
        private CheckBox cbIncludeExcluded;
        private Button buttonSearch;
        private Panel panel1;
        private ProgressBar progressBar;
    }
}
