/*
 * A Windows Forms loopback test for a digital I/O board driven through the PIODIO driver.
 * Form1_Load opens the driver and counts boards, btnActive_Click runs the test on the chosen
 * board, and Form1_FormClosed releases the driver. The click handler looks up the board's base
 * address and sets CN5 as output and CN6 as input. It then writes four byte patterns to ports 12
 * to 14 and reads each one back from ports 15 to 17, swaps the directions, and runs one pattern
 * the other way, logging every result to lbxTest as hex. The test depends on wTotalBoards from the
 * load step, and its button stays disabled unless that step succeeds.
 */
using System;
using System.Windows.Forms;
using PIODIO_Ns;

namespace PIOD168_DIO
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Set by GetConfigAddressSpace for the chosen board; every register access in the test is
        /// an offset from it, so nothing may touch the board before that call succeeds.
        /// </summary>
        public UInt32 wBaseAddr;    
        /// <summary>
        /// Holds the return code of DriverInit and then of SearchCard; any nonzero value stops
        /// Form1_Load before the Active button is enabled.
        /// </summary>
        public UInt16 wInitialCode;
        /// <summary>
        /// Board count from SearchCard; it bounds both the board-number check and nudActive's
        /// range.
        /// </summary>
        public UInt16 wTotalBoards;
        public UInt16 wIrqNo;
        public UInt16 wSubVendor;
        public UInt16 wSubDevice;
        public UInt16 wSubAux;
        public UInt16 wSlotBus;
        public UInt16 wSlotDevice;
        /// <summary>
        /// The three bytes of the latest readback, in port order; each read block overwrites all
        /// three before they are printed.
        /// </summary>
        public UInt16 InVal0;
        public UInt16 InVal1;
        public UInt16 InVal2;
       
        
        public Form1()
        {
            InitializeComponent();
        }

        private void btnActive_Click(object sender, EventArgs e)
        {
            lbxTest.Items.Clear();

            // Board numbers are zero-based, so the valid range is 0 to total minus one; with 3
            // boards only 0, 1 and 2 pass. The total is the count SearchCard found, not tbxTotal's
            // text, which the user can edit.
            if ((Convert.ToInt16(nudActive.Value) < 0) || (Convert.ToInt16(nudActive.Value) > (wTotalBoards - 1)))
            {
                lbxTest.Items.Add("Invalid board number,Please Retry!!!");
                return;
            }

            // The board number has already passed the range check, so the conversion to UInt16
            // cannot be negative; a nonzero result leaves wBaseAddr unusable, so the test stops
            // here.
            int wConfigCode = PIODIO.GetConfigAddressSpace(Convert.ToUInt16(nudActive.Value), out wBaseAddr, out wIrqNo, out wSubVendor, out wSubDevice, out wSubAux, out wSlotBus, out wSlotDevice);
            if (wConfigCode != 0)
            {
                lbxTest.Items.Add("Get Config-Address-Space Error !!!");
                return;
            }

            lbxTest.Items.Add("Enable All DI/DO");
            // The listbox text calls this write the DI/DO enable, and it comes before the
            // direction write and all port access.
            PIODIO.OutputByte(wBaseAddr, 1);      

            lbxTest.Items.Add("Setting CN5 to Output-Mode");
            lbxTest.Items.Add("Setting CN6 to Input-Mode");
            // The byte written at offset 0xd0 is what the log reports as the CN5-output/CN6-input
            // setting; the second half writes a different value here to swap those roles.
            PIODIO.OutputByte(wBaseAddr + 0xd0, 0x38);


            //---- Test for CN5 (Output) and CN6 (Input) ----//
            lbxTest.Items.Add("");
            lbxTest.Items.Add("Output &h000000 to CN5 (Port 12,13,14)");

            // Each port is reached in two steps: its number is written to offset 0xc4, then the
            // data byte is written or read at offset 0xc0. Each pair must stay in this order, or
            // the data would go to whichever port was selected last.
            PIODIO.OutputByte(wBaseAddr + 0xc4, 12);    //--- CN5 ---// 
            PIODIO.OutputByte(wBaseAddr + 0xc0, 0);
            PIODIO.OutputByte(wBaseAddr + 0xc4, 13);
            PIODIO.OutputByte(wBaseAddr + 0xc0, 0);
            PIODIO.OutputByte(wBaseAddr + 0xc4, 14);
            PIODIO.OutputByte(wBaseAddr + 0xc0, 0);
            // The CN6 reads happen only after this 10 ms pause that follows the last CN5 write.
            System.Threading.Thread.Sleep(10);

            lbxTest.Items.Add("Read the Input value from CN6 (Port 15,16,17)");
            PIODIO.OutputByte(wBaseAddr + 0xc4, 15);    //--- CN6 ---//
            // Reads follow port order 15, 16, 17, and the bytes print in the same order; for
            // example, reads of 0x00, 0xFF and 0x0A print "00FF0A".
            InVal0 = PIODIO.InputByte(wBaseAddr + 0xc0);  //---TEST LSB1
            PIODIO.OutputByte(wBaseAddr + 0xc4, 16);
            InVal1 = PIODIO.InputByte(wBaseAddr + 0xc0);  //---TEST LSB2
            PIODIO.OutputByte(wBaseAddr + 0xc4, 17);
            InVal2 = PIODIO.InputByte(wBaseAddr + 0xc0);  //---TEST LSB3

            // Each byte shows as two hex digits, so an all-zero read prints "000000".
            lbxTest.Items.Add("Port 15,16,17 =(HEX)" + InVal0.ToString("X2") + InVal1.ToString("X2") + InVal2.ToString("X2"));
            lbxTest.Items.Add("");
            // The patterns 0x00, 0xFF, 0xAA and 0x55 are each written to all three CN5 bytes. The
            // listbox's preset line asks for CN5 and CN6 to be connected, and the user compares
            // each printed readback with the pattern above it.
            lbxTest.Items.Add("Output &hFFFFFF to CN5 (Port 12,13,14)");

            PIODIO.OutputByte(wBaseAddr + 0xc4, 12);    //--- CN5 ---// 
            PIODIO.OutputByte(wBaseAddr + 0xc0, 0xff);
            PIODIO.OutputByte(wBaseAddr + 0xc4, 13);
            PIODIO.OutputByte(wBaseAddr + 0xc0, 0xff);
            PIODIO.OutputByte(wBaseAddr + 0xc4, 14);
            PIODIO.OutputByte(wBaseAddr + 0xc0, 0xff);
            System.Threading.Thread.Sleep(10);

            lbxTest.Items.Add("Read the Input value from CN6 (Port 15,16,17)");
            PIODIO.OutputByte(wBaseAddr + 0xc4, 15);    //--- CN6 ---//
            InVal0 = PIODIO.InputByte(wBaseAddr + 0xc0);  //---TEST LSB1
            PIODIO.OutputByte(wBaseAddr + 0xc4, 16);
            InVal1 = PIODIO.InputByte(wBaseAddr + 0xc0);  //---TEST LSB2
            PIODIO.OutputByte(wBaseAddr + 0xc4, 17);
            InVal2 = PIODIO.InputByte(wBaseAddr + 0xc0);  //---TEST LSB3

            lbxTest.Items.Add("Port 15,16,17 =(HEX)" + InVal0.ToString("X2") + InVal1.ToString("X2") + InVal2.ToString("X2"));
            lbxTest.Items.Add("");
            lbxTest.Items.Add("Output &hAAAAAA to CN5 (Port 12,13,14)");

            PIODIO.OutputByte(wBaseAddr + 0xc4, 12);    //--- CN5 ---// 
            PIODIO.OutputByte(wBaseAddr + 0xc0, 0xaa);
            PIODIO.OutputByte(wBaseAddr + 0xc4, 13);
            PIODIO.OutputByte(wBaseAddr + 0xc0, 0xaa);
            PIODIO.OutputByte(wBaseAddr + 0xc4, 14);
            PIODIO.OutputByte(wBaseAddr + 0xc0, 0xaa);
            System.Threading.Thread.Sleep(10);

            lbxTest.Items.Add("Read the Input value from CN6 (Port 15,16,17)");
            PIODIO.OutputByte(wBaseAddr + 0xc4, 15);    //--- CN6 ---//
            InVal0 = PIODIO.InputByte(wBaseAddr + 0xc0);  //---TEST LSB1
            PIODIO.OutputByte(wBaseAddr + 0xc4, 16);
            InVal1 = PIODIO.InputByte(wBaseAddr + 0xc0);  //---TEST LSB2
            PIODIO.OutputByte(wBaseAddr + 0xc4, 17);
            InVal2 = PIODIO.InputByte(wBaseAddr + 0xc0);  //---TEST LSB3

            lbxTest.Items.Add("Port 15,16,17 =(HEX)" + InVal0.ToString("X2") + InVal1.ToString("X2") + InVal2.ToString("X2"));
            lbxTest.Items.Add("");
            lbxTest.Items.Add("Output &h555555 to CN5 (Port 12,13,14)");

            PIODIO.OutputByte(wBaseAddr + 0xc4, 12);    //--- CN5 ---// 
            PIODIO.OutputByte(wBaseAddr + 0xc0, 0x55);
            PIODIO.OutputByte(wBaseAddr + 0xc4, 13);
            PIODIO.OutputByte(wBaseAddr + 0xc0, 0x55);
            PIODIO.OutputByte(wBaseAddr + 0xc4, 14);
            PIODIO.OutputByte(wBaseAddr + 0xc0, 0x55);
            System.Threading.Thread.Sleep(10);

            lbxTest.Items.Add("Read the Input value from CN6 (Port 15,16,17)");
            PIODIO.OutputByte(wBaseAddr + 0xc4, 15);    //--- CN6 ---//
            InVal0 = PIODIO.InputByte(wBaseAddr + 0xc0);  //---TEST LSB1
            PIODIO.OutputByte(wBaseAddr + 0xc4, 16);
            InVal1 = PIODIO.InputByte(wBaseAddr + 0xc0);  //---TEST LSB2
            PIODIO.OutputByte(wBaseAddr + 0xc4, 17);
            InVal2 = PIODIO.InputByte(wBaseAddr + 0xc0);  //---TEST LSB3
            
            lbxTest.Items.Add("Port 15,16,17 =(HEX)" + InVal0.ToString("X2") + InVal1.ToString("X2") + InVal2.ToString("X2"));
            lbxTest.Items.Add("");
            lbxTest.Items.Add("Setting CN6 to Output-mode");
            lbxTest.Items.Add("Setting CN5 to Input-mode");
            // Swaps the directions for the second half. The 10 ms pause separates this switch from
            // the first write to CN6.
            PIODIO.OutputByte(wBaseAddr + 0xd0, 0x7);
            System.Threading.Thread.Sleep(10);


            
             
            //---- Test  for CN6 (Output) and CN5 (Input) ----//
            lbxTest.Items.Add("");
            lbxTest.Items.Add("Output &h123456 to CN6 (Port 15,16,17)");

            PIODIO.OutputByte(wBaseAddr + 0xc4, 15);    //--- CN6 ---//
            // The bytes differ per port, 0x12, 0x34 and 0x56 on ports 15, 16 and 17, so the
            // readback from ports 12, 13 and 14 shows whether each byte landed in its own
            // position, not just whether all bits match.
            PIODIO.OutputByte(wBaseAddr + 0xc0, 0x12);
            PIODIO.OutputByte(wBaseAddr + 0xc4, 16);
            PIODIO.OutputByte(wBaseAddr + 0xc0, 0x34);
            PIODIO.OutputByte(wBaseAddr + 0xc4, 17);
            PIODIO.OutputByte(wBaseAddr + 0xc0, 0x56);
            System.Threading.Thread.Sleep(10);

            lbxTest.Items.Add("Read the Input value from CN5 (Port 12,13,14)");
            PIODIO.OutputByte(wBaseAddr + 0xc4, 12);    //--- CN5 ---// 
            InVal0 = PIODIO.InputByte(wBaseAddr + 0xc0);  //---TEST LSB1
            PIODIO.OutputByte(wBaseAddr + 0xc4, 13);
            InVal1 =  PIODIO.InputByte(wBaseAddr + 0xc0);  //---TEST LSB2
            PIODIO.OutputByte(wBaseAddr + 0xc4, 14);
            InVal2 = PIODIO.InputByte(wBaseAddr + 0xc0);  //---TEST LSB3

            lbxTest.Items.Add("Port 12,13,14 =(HEX)" + InVal0.ToString("X2") + InVal1.ToString("X2") + InVal2.ToString("X2"));
            lbxTest.Items.Add("");
            lbxTest.Items.Add("Test End");

            btnActive.Enabled = true;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Form1_FormClosed releases the driver.
            this.Close();
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The driver is released however the form closes, by Exit or by the title bar.
            PIODIO.DriverClose();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The button is enabled only at the end, so a failure in DriverInit or SearchCard
            // leaves it disabled, and the test can never run with wTotalBoards unset.
            btnActive.Enabled = false;
            wInitialCode = PIODIO.DriverInit();
            if (wInitialCode != 0)
            {
                MessageBox.Show("Driver initialize error!!!");
                return;
            }
            // The search key passed here is fixed; the count found fills wTotalBoards.
            wInitialCode = PIODIO.SearchCard(out wTotalBoards, 0x98800150);
            if (wInitialCode != 0)
            {
                MessageBox.Show("SearchCard Error");
                return;
            }
            tbxTotal.Text = wTotalBoards.ToString();
            // wTotalBoards is promoted to int before the subtraction, so the range becomes 0 to
            // total minus one; with 3 boards, nudActive allows 0 to 2.
            nudActive.Maximum = wTotalBoards - 1;
            nudActive.Minimum = 0;
            btnActive.Enabled = true;
           
        }
    }
}
