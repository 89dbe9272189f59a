/*
 * Runs a digital I/O test on a card through the PIODIO driver: it writes values to some of the
 * card's ports and logs what the other ports read back. Form1_Load starts the driver and counts
 * the cards, and it enables Active only if both calls succeed. btnActive_Click gets the chosen
 * card's base address. It then runs either the fixed two-phase test for mode 0 or CalculateVal for
 * a single chosen port. cbxSelect_SelectedIndexChanged and rbPort_Click prepare the three port
 * radio buttons, whose name digit and Tag become rbcheck and DValue, the state that CalculateVal
 * reads.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PIODIO_Ns;
using controlArray;

namespace PIOD48_Demo
{
	public class  Form1 : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox tbxTotal;
		private System.Windows.Forms.NumericUpDown nudActive;
		private System.Windows.Forms.Label lblActive;
		private System.Windows.Forms.Label lblTotal;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ListBox lbxTest;
		private System.Windows.Forms.Button btnActive;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.ComboBox cbxSelect;
		private System.Windows.Forms.RadioButton rbo1;
		private System.Windows.Forms.RadioButton rbo2;
		private System.Windows.Forms.RadioButton rbo3;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.Label label1;

        /// <summary>
        /// Return code of the last DriverInit or SearchCard call, zero on success. rbPort_Click
        /// enables Active only while it is zero.
        /// </summary>
        public ushort wInitialCode;			//;AE_BOOL_RET ()
        public ushort wTotalBoards;			//;AE_UINT16_RET
        /// <summary>
        /// Base I/O address from GetConfigAddressSpace. Every register access in the tests adds an
        /// offset to it.
        /// </summary>
        public ushort wBaseAddr;			//;AE_UINT16_RET
        public ushort wIrq;					//;AE_UINT16_RET
        public ushort wSubVendor;			//;AE_UINT16_RET
        public ushort wSubDevice;			//;AE_UINT16_RET
        public ushort wSubAux;				//;AE_UINT16_RET
        public ushort wSlotBus;				//;AE_UINT16_RET
        public ushort wSlotDevice;			//;AE_UINT16_RET
        /// <summary>
        /// Tag of the clicked port radio button, which CalculateVal writes to the direction
        /// register. For rbo2 this is 153.
        /// </summary>
        public ushort DValue;
		/// <summary>
		/// The digit after the rbo prefix of the clicked radio button, 1 to 3. It indexes mrbos and
		/// picks the output port.
		/// </summary>
		public int rbcheck;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbxTotal = new System.Windows.Forms.TextBox();
            this.nudActive = new System.Windows.Forms.NumericUpDown();
            this.lblActive = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbxTest = new System.Windows.Forms.ListBox();
            this.btnActive = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.cbxSelect = new System.Windows.Forms.ComboBox();
            this.rbo1 = new System.Windows.Forms.RadioButton();
            this.rbo2 = new System.Windows.Forms.RadioButton();
            this.rbo3 = new System.Windows.Forms.RadioButton();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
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
            this.groupBox1.Location = new System.Drawing.Point(9, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(310, 40);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // tbxTotal
            // 
            this.tbxTotal.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.tbxTotal.Location = new System.Drawing.Point(79, 13);
            this.tbxTotal.Name = "tbxTotal";
            this.tbxTotal.Size = new System.Drawing.Size(64, 22);
            this.tbxTotal.TabIndex = 3;
            // 
            // nudActive
            // 
            this.nudActive.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.nudActive.Location = new System.Drawing.Point(226, 13);
            this.nudActive.Name = "nudActive";
            this.nudActive.Size = new System.Drawing.Size(70, 22);
            this.nudActive.TabIndex = 2;
            // 
            // lblActive
            // 
            this.lblActive.AutoSize = true;
            this.lblActive.Location = new System.Drawing.Point(149, 20);
            this.lblActive.Name = "lblActive";
            this.lblActive.Size = new System.Drawing.Size(71, 12);
            this.lblActive.TabIndex = 1;
            this.lblActive.Text = "Active Boards";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(13, 20);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(65, 12);
            this.lblTotal.TabIndex = 0;
            this.lblTotal.Text = "Total Boards";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbxTest);
            this.groupBox2.Location = new System.Drawing.Point(9, 42);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(310, 269);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // lbxTest
            // 
            this.lbxTest.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.lbxTest.FormattingEnabled = true;
            this.lbxTest.ItemHeight = 12;
            this.lbxTest.Items.AddRange(new object[] {
            "Connect ............................................................",
            ""});
            this.lbxTest.Location = new System.Drawing.Point(12, 14);
            this.lbxTest.Name = "lbxTest";
            this.lbxTest.Size = new System.Drawing.Size(284, 244);
            this.lbxTest.TabIndex = 0;
            // 
            // btnActive
            // 
            this.btnActive.Location = new System.Drawing.Point(215, 343);
            this.btnActive.Name = "btnActive";
            this.btnActive.Size = new System.Drawing.Size(104, 35);
            this.btnActive.TabIndex = 2;
            this.btnActive.Text = "Active";
            this.btnActive.UseVisualStyleBackColor = true;
            this.btnActive.Click += new System.EventHandler(this.btnActive_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(215, 381);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(104, 33);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // cbxSelect
            // 
            this.cbxSelect.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.cbxSelect.FormattingEnabled = true;
            this.cbxSelect.Items.AddRange(new object[] {
            "Connector 37-Pin to 50-Pin I/O Test",
            "Connector I/O 37-Pin Test",
            "Connector I/O 50-Pin Test"});
            this.cbxSelect.Location = new System.Drawing.Point(9, 317);
            this.cbxSelect.Name = "cbxSelect";
            this.cbxSelect.Size = new System.Drawing.Size(310, 20);
            this.cbxSelect.TabIndex = 4;
            this.cbxSelect.SelectedIndexChanged += new System.EventHandler(this.cbxSelect_SelectedIndexChanged);
            // 
            // rbo1
            // 
            this.rbo1.AutoSize = true;
            this.rbo1.BackColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.rbo1.Location = new System.Drawing.Point(23, 362);
            this.rbo1.Name = "rbo1";
            this.rbo1.Size = new System.Drawing.Size(42, 16);
            this.rbo1.TabIndex = 5;
            this.rbo1.TabStop = true;
            this.rbo1.Tag = "139";
            this.rbo1.Text = "Port";
            this.rbo1.UseVisualStyleBackColor = false;
            // 
            // rbo2
            // 
            this.rbo2.AutoSize = true;
            this.rbo2.BackColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.rbo2.Location = new System.Drawing.Point(23, 379);
            this.rbo2.Name = "rbo2";
            this.rbo2.Size = new System.Drawing.Size(42, 16);
            this.rbo2.TabIndex = 6;
            this.rbo2.TabStop = true;
            this.rbo2.Tag = "153";
            this.rbo2.Text = "Port";
            this.rbo2.UseVisualStyleBackColor = false;
            // 
            // rbo3
            // 
            this.rbo3.AutoSize = true;
            this.rbo3.BackColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.rbo3.Location = new System.Drawing.Point(23, 396);
            this.rbo3.Name = "rbo3";
            this.rbo3.Size = new System.Drawing.Size(42, 16);
            this.rbo3.TabIndex = 7;
            this.rbo3.TabStop = true;
            this.rbo3.Tag = "146";
            this.rbo3.Text = "Port";
            this.rbo3.UseVisualStyleBackColor = false;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.Teal;
            this.richTextBox1.Location = new System.Drawing.Point(103, 343);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(107, 70);
            this.richTextBox1.TabIndex = 8;
            this.richTextBox1.Text = "Port Select using connector 37-pin I/O or   connector 50-pin I/O Test";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 342);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "Select Output Port";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Teal;
            this.ClientSize = new System.Drawing.Size(330, 419);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.rbo3);
            this.Controls.Add(this.rbo2);
            this.Controls.Add(this.rbo1);
            this.Controls.Add(this.cbxSelect);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnActive);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudActive)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		public Form1()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Port radio buttons. The code reads indices 1 to 3 and indexes by each name's digit, so
		/// it relies on each rbo button sitting at its own number.
		/// </summary>
		private ArrayList mrbos = new ArrayList();

		private void Form1_Load(object sender, System.EventArgs e)
		{
			// radio buttons
			mrbos = controlArray.ControlArrayUtils.getControlArray(this,"rbo", "");
			// The radio buttons stay disabled until a mode other than 0 is chosen.
			for (int i = 1;i<=3;i++)
			{
				((RadioButton)mrbos[i]).Enabled = false;
				((RadioButton)mrbos[i]).Click +=new System.EventHandler(rbPort_Click);
			}

			btnActive.Enabled = false;

			//==============  [Step-1] ==============
			//获得总共有几片卡
			if((wInitialCode = PIODIO.DriverInit())  != 0)
			{
				MessageBox.Show("Driver initialize error!!!");
				return;
			} //===========  PIODIO_DriverInit() == 0   ===========
			// Fills wTotalBoards. A nonzero return stops loading with Active still disabled.
			if((wInitialCode = PIODIO.SearchCard(out wTotalBoards, 0x800130u))  != 0)
			{
				MessageBox.Show("SearchCard Error");
				return;
			} //===========  Pio_DriverInit() == 0  =========
			tbxTotal.Text = wTotalBoards.ToString();
			// With zero boards this bound is -1, and btnActive_Click then rejects every board
			// number.
			nudActive.Maximum = wTotalBoards-1;
			nudActive.Minimum = 0;
			// Active is enabled only after both driver calls succeed. Setting SelectedIndex next
			// raises SelectedIndexChanged, which logs the mode name.
			btnActive.Enabled = true;
			//******* End

			cbxSelect.SelectedIndex = 0;
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			// Closes the driver before the form. btnActive_Click disables Exit while a test runs.
			PIODIO.DriverClose();
			Close();
		}

		private void btnActive_Click(object sender, System.EventArgs e)
		{			
			// The upper bound below comes from wTotalBoards, not tbxTotal's text, which the user
			// can edit.
			lbxTest.Items.Clear();
			//======  Check Active board  ========
			if (Convert.ToInt16(nudActive.Value) < 0 || Convert.ToInt16(nudActive.Value) > wTotalBoards-1)
			{
				lbxTest.Items.Add("Invalid board number,Please Retry!!!");
				btnActive.Enabled=false;
				return;
			} //===============  End  =============

			//===============  [Step - 2] Get config-address & irq =======
			if(PIODIO.GetConfigAddressSpace((ushort)Convert.ToInt16(nudActive.Value),out wBaseAddr ,out wIrq , out wSubVendor , out wSubDevice , out wSubAux , out wSlotBus , out wSlotDevice ) != 0) 
			{
				MessageBox.Show("Get Config-Address-Space Error!!");
				btnActive.Enabled=false;
				return;
			} //=============  End ================ 
			
			//============ Enable DI/DO =======
			lbxTest.Items.Add("Enable All DI/DO");
			// Writes 0x01 to the register at the base address, logged as enabling all DI/DO,
			// before any port is touched.
			PIODIO.OutputByte((ushort)(wBaseAddr+0x000),0x01);
			//=================================

			btnActive.Enabled = false;
			// These stay off until the method ends, so a click handled by DoEvents cannot start a
			// second test or close the driver mid-run.
			btnExit.Enabled = false;
			cbxSelect.Enabled = false;

             //========一般37-Pin,50-Pin附卡测试===============
            
			if (cbxSelect.SelectedIndex == 0)
			{

				lbxTest.Items.Add("");
				ushort sys_di2,sys_di3,sys_di5;
				ushort sys_value = 0x80;  //first & last port =Input port
				ushort sys_input = 155;  //middle port =output port

				lbxTest.Items.Add("");
				lbxTest.Items.Add("Setting Port 0, 1, 2 to Output-Mode");
				// The direction registers are at 0xCC for ports 0 to 2 and 0xDC for ports 3 to 5.
				// The second phase swaps the two values between them.
				PIODIO.OutputByte((ushort)(wBaseAddr+0xCC),sys_value); //port 0,1,2

				lbxTest.Items.Add("Setting Port 3, 4, 5 to Input-Mode");
				PIODIO.OutputByte((ushort)(wBaseAddr+0xDC),sys_input); //port3,4,5

				lbxTest.Items.Add(" ");
				lbxTest.Items.Add("Outut Port 0, 1, 2 ,Input Port 3, 4, 5 ");

				// Walks one set bit through 0x01, 0x02 … 0x80. Then 0x100 fails the bound, so
				// there are eight passes, each writing the same byte to three ports four addresses
				// apart.
				for(uint sys_do=0x01;sys_do<=0xff;sys_do*=2)
				{
					PIODIO.OutputByte((ushort)(wBaseAddr+0xC0),(ushort)sys_do);//Output port 0,1,2
					PIODIO.OutputByte((ushort)(wBaseAddr+0xC4),(ushort)sys_do);//Output port 0,1,2
					PIODIO.OutputByte((ushort)(wBaseAddr+0xC8),(ushort)sys_do);//Output port 0,1,2

					sys_di2=PIODIO.InputByte((ushort)(wBaseAddr+0xD0)); //por 3
					sys_di3=PIODIO.InputByte((ushort)(wBaseAddr+0xD4));//port 4
					sys_di5=PIODIO.InputByte((ushort)(wBaseAddr+0xD8));//port 5
									
					lbxTest.Items.Add("Output Port  0, 1, 2  (Hex)= "+Convert.ToString(sys_do ,16)+" "+Convert.ToString(sys_do ,16)+" "+Convert.ToString(sys_do ,16));
					// Values print in hex without padding, so 0x08 shows as 8.
					lbxTest.Items.Add(" Input  Port  3, 4, 5  (Hex)= "+Convert.ToString(sys_di2,16)+" "+Convert.ToString(sys_di3,16)+" "+Convert.ToString(sys_di5,16));

					// About 100 ms per pass. DoEvents repaints the list and lets other clicks run
					// mid-test, while Active, Exit and the mode and port choices stay disabled.
					System.Threading.Thread.Sleep (100);  
					Application.DoEvents();				
				} 

				lbxTest.Items.Add("Setting Port 3, 4, 5 to Output-Mode");
				PIODIO.OutputByte((ushort)(wBaseAddr+0xDC),sys_value); //port3,4,5
				lbxTest.Items.Add("Setting Port 0, 1, 2 to Iutput-Mode");
				PIODIO.OutputByte((ushort)(wBaseAddr+0xCC),sys_input); //port0,1,2

				lbxTest.Items.Add("");
				lbxTest.Items.Add("Outut Port 3, 4, 5 ,Input Port 0, 1, 2 ");
				lbxTest.Items.Add("");	


				for(uint sys_do=0x01;sys_do<=0xff;sys_do*=2)
				{
					PIODIO.OutputByte((ushort)(wBaseAddr+0xD0),(ushort)sys_do);//Output port 3
					PIODIO.OutputByte((ushort)(wBaseAddr+0xD4),(ushort)sys_do);//Output port 4
					PIODIO.OutputByte((ushort)(wBaseAddr+0xD8),(ushort)sys_do);//Output port 5

					sys_di2=PIODIO.InputByte((ushort)(wBaseAddr+0xC0)); //port 0
					sys_di3=PIODIO.InputByte((ushort)(wBaseAddr+0xC4));//port 1
					sys_di5=PIODIO.InputByte((ushort)(wBaseAddr+0xC8));//port 2

					
					lbxTest.Items.Add("Output Port  3, 4, 5  (Hex)= "+Convert.ToString(sys_do ,16)+" "+Convert.ToString(sys_do ,16)+" "+Convert.ToString(sys_do ,16));
					lbxTest.Items.Add(" Input  Port  0, 1, 2  (Hex)= "+Convert.ToString(sys_di2,16)+" "+Convert.ToString(sys_di3,16)+" "+Convert.ToString(sys_di5,16));

				
					System.Threading.Thread.Sleep (100);               
					Application.DoEvents(); 
				}	
			}
           //================    
			else
			{
		  		// Only modes 1 and 2 reach here. rbcheck and DValue come from the radio click that
		  		// re-enabled Active.
		  		CalculateVal();
			}

			btnActive.Enabled = true;
			btnExit.Enabled = true;
			cbxSelect.Enabled = true;
			lbxTest.Items.Add(" ");
			lbxTest.Items.Add("Test End!!");
		} 
         
		
		//RadiButton 的选择
		private void rbPort_Click(object sender, System.EventArgs e)
		{
			RadioButton rbo = (RadioButton)sender;

			// Removing the first three characters of rbo3 leaves "3", so rbcheck becomes 3.
			rbcheck = Convert.ToUInt16(rbo.Name.Remove(0,3));

			DValue =(ushort)Convert.ToInt16(((RadioButton)mrbos[rbcheck]).Tag);

			// A failed driver init or card search leaves wInitialCode nonzero and Active off.
			if (rbcheck != -1 && wInitialCode == 0)
			{
				btnActive.Enabled = true;
			}
		}

		/// <summary>
		/// Needs rbcheck 1-3 and DValue, both set by rbPort_Click. Each Empty row lists the two
		/// ports not driven. Example: SelectedIndex 2 and rbcheck 2 give offset 0x10 and direction
		/// register 0xDC. Port 4 is written at 0xD4, and ports 3 and 5 are read at 0xD0 and 0xD8.
		/// </summary>
		private void CalculateVal()
		{
			//Empty Port
			int[,] Empty =
				{
					{1,2},
					{0,2},
					{0,1}
				};

			// The radio buttons stay off during the loop, so a click handled by DoEvents cannot
			// change rbcheck or DValue mid-test.
			for (int i = 1;i<=3;i++)
			{
				((RadioButton)mrbos[i]).Enabled = false;
			}

			lbxTest.Items.Clear();
			lbxTest.Items.Add("");
			// Port numbers add 3 for each mode step. SelectedIndex 1 with rbcheck 1 logs port 0 as
			// output and ports 1 and 2 as input.
			lbxTest.Items.Add("Setting Port "+ Convert.ToString(rbcheck-1+(cbxSelect.SelectedIndex-1)*3)+" to Output-Mode");
			lbxTest.Items.Add("Setting Port "+ Convert.ToString(Empty[rbcheck-1,0]+(cbxSelect.SelectedIndex-1)*3)+","+Convert.ToString(Empty[rbcheck-1,1]+(cbxSelect.SelectedIndex-1)*3)+" to Input-Mode");

			PIODIO.OutputByte((ushort)(wBaseAddr+0xCC+(cbxSelect.SelectedIndex-1)*16),DValue);
			lbxTest.Items.Add("");
			ushort sys_di2,sys_di3;

			for(int sys_do=0x01;sys_do<=0xff;sys_do*=2)
			{
				// Data registers are four apart from 0xC0, plus 16 for each mode step.
				// SelectedIndex 1 with rbcheck 3 writes 0xC8 and reads 0xC0 and 0xC4.
				PIODIO.OutputByte((ushort)(wBaseAddr+((cbxSelect.SelectedIndex-1)*16+0xC0)+4*(rbcheck-1)),(ushort)sys_do);
				sys_di2=PIODIO.InputByte((ushort)(wBaseAddr+((cbxSelect.SelectedIndex-1)*16+0xC0)+4*Empty[rbcheck-1,0]));
				sys_di3=PIODIO.InputByte((ushort)(wBaseAddr+((cbxSelect.SelectedIndex-1)*16+0xC0)+4*Empty[rbcheck-1,1]));
				lbxTest.Items.Add("Output Port " + Convert.ToString(rbcheck-1+(cbxSelect.SelectedIndex-1)*3)+" (Hex) = "+Convert.ToString(sys_do ,16));
				lbxTest.Items.Add("Input Port" + Convert.ToString(Empty[rbcheck-1,0]+(cbxSelect.SelectedIndex-1)*3)+","+Convert.ToString(Empty[rbcheck-1,1]+(cbxSelect.SelectedIndex-1)*3) + " (Hex) = "+Convert.ToString(sys_di2 ,16) +" "+ Convert.ToString(sys_di3,16)); 
				
				System.Threading.Thread.Sleep (100);               
				Application.DoEvents();	
			}

			// The radio buttons are re-enabled here, and btnActive_Click restores Active, Exit and
			// the mode list after this returns.
			for (int i = 1;i<=3;i++)
			{
				((RadioButton)mrbos[i]).Enabled = true;
			}
		} 

		private void cbxSelect_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			lbxTest.Items.Clear();

			// Any mode but 0 disables Active until a port radio button is clicked, because
			// CalculateVal needs the rbcheck and DValue that the click sets.
			if (cbxSelect.SelectedIndex != 0)
			{
				btnActive.Enabled = false;
				
				uint sys_c=0;

				// Mode 2 labels the buttons port3 to port5, and mode 1 labels them port0 to port2.
				if (cbxSelect.SelectedIndex==2) 
				{
					sys_c=3;
				}

				for (int i = 1;i<=3;i++)
				{
					((RadioButton)mrbos[i]).Enabled = true;
					((RadioButton)mrbos[i]).Checked = false;
					((RadioButton)mrbos[i]).Text = "port" + Convert.ToString(sys_c);
					sys_c++;
				}
			}
			else
			{
				// Mode 0 tests all six ports at once, so no port choice is offered.
				for (int i = 1;i<=3;i++)
				{
					((RadioButton)mrbos[i]).Enabled = false;
				}
			}
			lbxTest.Items.Add(cbxSelect.Text);
		}
	}
}
