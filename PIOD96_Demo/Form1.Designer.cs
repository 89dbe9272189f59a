namespace PIOD96_Demo
{
    partial class Form1
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.cbxSelect = new System.Windows.Forms.ComboBox();
            this.lblActive = new System.Windows.Forms.Label();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.lblO = new System.Windows.Forms.Label();
            this.cbxOutput = new System.Windows.Forms.ComboBox();
            this.cbxInput = new System.Windows.Forms.ComboBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lbxTest = new System.Windows.Forms.ListBox();
            this.nudActive = new System.Windows.Forms.NumericUpDown();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.tbxTotal = new System.Windows.Forms.TextBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.btnActive = new System.Windows.Forms.Button();
            this.GroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudActive)).BeginInit();
            this.GroupBox1.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxSelect
            // 
            this.cbxSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.cbxSelect.FormattingEnabled = true;
            this.cbxSelect.Items.AddRange(new object[] {
            "All Connect Test",
            "User Select Test"});
            this.cbxSelect.Location = new System.Drawing.Point(86, 18);
            this.cbxSelect.Name = "cbxSelect";
            this.cbxSelect.Size = new System.Drawing.Size(110, 20);
            this.cbxSelect.TabIndex = 9;
            this.cbxSelect.SelectedIndexChanged += new System.EventHandler(this.cbxSelect_SelectedIndexChanged);
            // 
            // lblActive
            // 
            this.lblActive.AutoSize = true;
            this.lblActive.Location = new System.Drawing.Point(158, 18);
            this.lblActive.Name = "lblActive";
            this.lblActive.Size = new System.Drawing.Size(71, 12);
            this.lblActive.TabIndex = 1;
            this.lblActive.Text = "Active Boards";
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this.cbxSelect);
            this.GroupBox3.Controls.Add(this.lblMode);
            this.GroupBox3.Controls.Add(this.Label2);
            this.GroupBox3.Controls.Add(this.lblO);
            this.GroupBox3.Controls.Add(this.cbxOutput);
            this.GroupBox3.Controls.Add(this.cbxInput);
            this.GroupBox3.Location = new System.Drawing.Point(7, 337);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(202, 92);
            this.GroupBox3.TabIndex = 13;
            this.GroupBox3.TabStop = false;
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(8, 21);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(54, 12);
            this.lblMode.TabIndex = 8;
            this.lblMode.Text = "Test Mode";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(8, 68);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(69, 12);
            this.Label2.TabIndex = 7;
            this.Label2.Text = "InputConnect";
            // 
            // lblO
            // 
            this.lblO.AutoSize = true;
            this.lblO.Location = new System.Drawing.Point(8, 42);
            this.lblO.Name = "lblO";
            this.lblO.Size = new System.Drawing.Size(76, 12);
            this.lblO.TabIndex = 6;
            this.lblO.Text = "OutputConnect";
            // 
            // cbxOutput
            // 
            this.cbxOutput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.cbxOutput.FormattingEnabled = true;
            this.cbxOutput.Items.AddRange(new object[] {
            "--Select Output CN--",
            "CN1(37-Pin)",
            "CN2(50-Pin)",
            "CN3(50-Pin)",
            "CN4(50-Pin)"});
            this.cbxOutput.Location = new System.Drawing.Point(85, 41);
            this.cbxOutput.Name = "cbxOutput";
            this.cbxOutput.Size = new System.Drawing.Size(111, 20);
            this.cbxOutput.TabIndex = 4;
            this.cbxOutput.SelectedIndexChanged += new System.EventHandler(this.cbxOutput_SelectedIndexChanged);
            // 
            // cbxInput
            // 
            this.cbxInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.cbxInput.FormattingEnabled = true;
            this.cbxInput.Items.AddRange(new object[] {
            "--Select Input CN--",
            "CN1(37-Pin)",
            "CN2(50-Pin)",
            "CN3(50-Pin)",
            "CN4(50-Pin)"});
            this.cbxInput.Location = new System.Drawing.Point(85, 65);
            this.cbxInput.Name = "cbxInput";
            this.cbxInput.Size = new System.Drawing.Size(111, 20);
            this.cbxInput.TabIndex = 5;
            this.cbxInput.SelectedIndexChanged += new System.EventHandler(this.cbxInput_SelectedIndexChanged);
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(8, 19);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(65, 12);
            this.lblTotal.TabIndex = 0;
            this.lblTotal.Text = "Total Boards";
            // 
            // lbxTest
            // 
            this.lbxTest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lbxTest.FormattingEnabled = true;
            this.lbxTest.ItemHeight = 12;
            this.lbxTest.Items.AddRange(new object[] {
            "Please",
            "",
            "Select Test Mode"});
            this.lbxTest.Location = new System.Drawing.Point(9, 15);
            this.lbxTest.Name = "lbxTest";
            this.lbxTest.Size = new System.Drawing.Size(296, 280);
            this.lbxTest.TabIndex = 2;
            // 
            // nudActive
            // 
            this.nudActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.nudActive.Location = new System.Drawing.Point(238, 16);
            this.nudActive.Name = "nudActive";
            this.nudActive.Size = new System.Drawing.Size(54, 22);
            this.nudActive.TabIndex = 3;
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.nudActive);
            this.GroupBox1.Controls.Add(this.tbxTotal);
            this.GroupBox1.Controls.Add(this.lblActive);
            this.GroupBox1.Controls.Add(this.lblTotal);
            this.GroupBox1.Location = new System.Drawing.Point(7, -6);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(315, 45);
            this.GroupBox1.TabIndex = 11;
            this.GroupBox1.TabStop = false;
            // 
            // tbxTotal
            // 
            this.tbxTotal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.tbxTotal.Location = new System.Drawing.Point(88, 15);
            this.tbxTotal.Name = "tbxTotal";
            this.tbxTotal.Size = new System.Drawing.Size(39, 22);
            this.tbxTotal.TabIndex = 2;
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(215, 395);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(107, 35);
            this.btnExit.TabIndex = 10;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.lbxTest);
            this.GroupBox2.Location = new System.Drawing.Point(7, 36);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(315, 303);
            this.GroupBox2.TabIndex = 12;
            this.GroupBox2.TabStop = false;
            // 
            // btnActive
            // 
            this.btnActive.Location = new System.Drawing.Point(215, 347);
            this.btnActive.Name = "btnActive";
            this.btnActive.Size = new System.Drawing.Size(108, 42);
            this.btnActive.TabIndex = 9;
            this.btnActive.Text = "Active";
            this.btnActive.UseVisualStyleBackColor = true;
            this.btnActive.Click += new System.EventHandler(this.btnActive_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Teal;
            this.ClientSize = new System.Drawing.Size(331, 433);
            this.Controls.Add(this.GroupBox3);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.btnActive);
            this.Name = "Form1";
            this.Text = "Digit I/O Test Demo for PIOD96";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudActive)).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        internal System.Windows.Forms.ComboBox cbxSelect;
        internal System.Windows.Forms.Label lblActive;
        internal System.Windows.Forms.GroupBox GroupBox3;
        internal System.Windows.Forms.Label lblMode;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label lblO;
        internal System.Windows.Forms.ComboBox cbxOutput;
        internal System.Windows.Forms.ComboBox cbxInput;
        internal System.Windows.Forms.Label lblTotal;
        internal System.Windows.Forms.ListBox lbxTest;
        internal System.Windows.Forms.NumericUpDown nudActive;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.TextBox tbxTotal;
        internal System.Windows.Forms.Button btnExit;
        internal System.Windows.Forms.GroupBox GroupBox2;
        internal System.Windows.Forms.Button btnActive;
    }
}
