namespace PIOD48_Int4
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbxTotal = new System.Windows.Forms.TextBox();
            this.nudActive = new System.Windows.Forms.NumericUpDown();
            this.lblActive = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbxTest = new System.Windows.Forms.ListBox();
            this.btnActive = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudActive)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbxTotal);
            this.groupBox1.Controls.Add(this.nudActive);
            this.groupBox1.Controls.Add(this.lblActive);
            this.groupBox1.Controls.Add(this.lblTotal);
            this.groupBox1.Location = new System.Drawing.Point(13, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(297, 61);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // tbxTotal
            // 
            this.tbxTotal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.tbxTotal.Location = new System.Drawing.Point(77, 27);
            this.tbxTotal.Name = "tbxTotal";
            this.tbxTotal.Size = new System.Drawing.Size(55, 22);
            this.tbxTotal.TabIndex = 3;
            // 
            // nudActive
            // 
            this.nudActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.nudActive.Location = new System.Drawing.Point(215, 27);
            this.nudActive.Name = "nudActive";
            this.nudActive.Size = new System.Drawing.Size(66, 22);
            this.nudActive.TabIndex = 2;
            // 
            // lblActive
            // 
            this.lblActive.AutoSize = true;
            this.lblActive.Location = new System.Drawing.Point(138, 30);
            this.lblActive.Name = "lblActive";
            this.lblActive.Size = new System.Drawing.Size(71, 12);
            this.lblActive.TabIndex = 1;
            this.lblActive.Text = "Active Boards";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(6, 30);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(65, 12);
            this.lblTotal.TabIndex = 0;
            this.lblTotal.Text = "Total Boards";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbxTest);
            this.groupBox2.Location = new System.Drawing.Point(13, 62);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(297, 269);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // lbxTest
            // 
            this.lbxTest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lbxTest.FormattingEnabled = true;
            this.lbxTest.ItemHeight = 12;
            this.lbxTest.Items.AddRange(new object[] {
            "Please connect the ",
            "",
            "    P0A0 with P2C3  ==> CN1.Pin37 with CN1.Pin26",
            "",
            "    P3A0 with P5C3  ==> CN2.Pin47 with CN2.Pin9",
            "    (or   P0A0 with P5C3 ==> CN1.Pin37 with CN2.Pin9 )",
            "",
            "   External Clock(+) with P2C0 (CN1.Pin29)",
            "   External Clock(GND) with GND (CN1.Pin21)"});
            this.lbxTest.Location = new System.Drawing.Point(5, 16);
            this.lbxTest.Name = "lbxTest";
            this.lbxTest.Size = new System.Drawing.Size(285, 244);
            this.lbxTest.TabIndex = 0;
            // 
            // btnActive
            // 
            this.btnActive.Location = new System.Drawing.Point(13, 339);
            this.btnActive.Name = "btnActive";
            this.btnActive.Size = new System.Drawing.Size(156, 40);
            this.btnActive.TabIndex = 2;
            this.btnActive.Text = "Active";
            this.btnActive.UseVisualStyleBackColor = true;
            this.btnActive.Click += new System.EventHandler(this.btnActive_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(181, 341);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(129, 39);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Teal;
            this.ClientSize = new System.Drawing.Size(322, 388);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnActive);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Interrupt Demo4 for PIOD48 ";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudActive)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox tbxTotal;
        private System.Windows.Forms.NumericUpDown nudActive;
        private System.Windows.Forms.Label lblActive;
        private System.Windows.Forms.ListBox lbxTest;
        private System.Windows.Forms.Button btnActive;
        private System.Windows.Forms.Button btnExit;
    }
}
