using System;
using System.Windows.Forms;
using PIODIO_Ns;   // The namespace of PIODIO.cs

namespace PIOD144_DIO
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        // --- Board base address (from driver) ---
        public uint wBaseAddr;

        // --- Flags / device info ---
        public ushort wInitialCode;
        /// <summary>
        /// Set by SearchCard in Form1_Load. The board selector's range and the check in
        /// btnActive_Click both use this count minus one, so boards are numbered from 0.
        /// </summary>
        public ushort wTotalBoards;

        /// <summary>
        /// These receive the other outputs of GetConfigAddressSpace for the selected board. Each
        /// Active click overwrites them.
        /// </summary>
        public ushort wIrqNo;
        public ushort wSubVendor;
        public ushort wSubDevice;
        public ushort wSubAux;
        public ushort wSlotBus;
        public ushort wSlotDevice;

        // --- I/O values ---
        public ushort InVal0, InVal1, InVal2; 

        // Execute board testing when Active Buttom
        private void btnActive_Click(object sender, EventArgs e)
        {
            int Status;

            // clear the message in listbox
            lbxTest.Items.Clear();

            // check the set of active nudActive
            if (Convert.ToInt16(nudActive.Value) < 0 || Convert.ToInt16(nudActive.Value) > (wTotalBoards - 1))
            {
                // With zero boards the upper limit is -1, so every selection is rejected here. The
                // check reads wTotalBoards, not tbxTotal's text, which the user can edit.
                lbxTest.Items.Add("Invalid board number,Please Retry!!!");
                return;
            }

            // get the base address of the tested boards
            Status = PIODIO.GetConfigAddressSpace(
                    Convert.ToUInt16(nudActive.Value),
                    out wBaseAddr,
                    out wIrqNo,
                    out wSubVendor,
                    out wSubDevice,
                    out wSubAux,
                    out wSlotBus,
                    out wSlotDevice);
            // A nonzero status is a failure. Stop before any port access, because wBaseAddr may
            // not belong to the selected board.
            if (Status != 0)
            {
                lbxTest.Items.Add("Get Config-Address-Space Error !!!");
                return;
            }

            // Enable all DI/DO
            lbxTest.Items.Add("Enable All DI/DO");
            // The cast keeps only the low 16 bits of wBaseAddr, which is what the port calls take.
            // This enable write comes before the direction setup and every data access.
            PIODIO.OutputByte((ushort)wBaseAddr, 0x01);

            // CN5 Output-mode, CN6 Input-mode
            lbxTest.Items.Add("Setting CN5 to Output-Mode");
            lbxTest.Items.Add("Setting CN6 to Input-Mode");
            // The register at base+0xD0 sets the direction of each connector. 0x38 is the value
            // this code pairs with CN5 as output and CN6 as input. It must be written before the
            // data writes below.
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xD0), 0x38);
            lbxTest.Items.Add("");

            //Output &h000000 to CN5(Port 12, 13, 14)
            lbxTest.Items.Add("Output &h000000 to CN5 (Port 12,13,14)");               // Output to channel 12
            // Each port access takes two writes: the port number goes to base+0xC4, then the data
            // goes through base+0xC0. Reversing them would hit whichever port was selected last.
            // Port numbers are given in hex: 0x0C, 0x0D and 0x0E are ports 12, 13 and 14.
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x0C);
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC0), 0x00);
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x0D);	            // Output to channel 13
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC0), 0x00);
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x0E);             	// Output to channel 14
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC0), 0x00);

            // Pause 10 ms between driving CN5 and sampling CN6.
            System.Threading.Thread.Sleep(10);
            // Read data from CN6 (Port 15,16,17)
            lbxTest.Items.Add("Read the Input value from CN6 (Port 15,16,17)");       
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x0F);		            // Input from channel 15
            InVal0 = (PIODIO.InputByte((ushort)(wBaseAddr + 0xC0)));
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x10);	           	    // Input from channel 16
            InVal1 = (PIODIO.InputByte((ushort)(wBaseAddr + 0xC0)));
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x11);		            // Input from channel 17
            InVal2 = (PIODIO.InputByte((ushort)(wBaseAddr + 0xC0)));
            // Each byte prints as two hex digits: all zeros show as "000000", and bytes 0x05, 0xAB,
            // 0x0C as "05AB0C".
            lbxTest.Items.Add("Port 15,16,17 =(HEX)" + InVal0.ToString("X2") + InVal1.ToString("X2") + InVal2.ToString("X2")); 
            lbxTest.Items.Add("");

            //Output &hFFFFFF to CN5(Port 12, 13, 14)
            lbxTest.Items.Add("Output &hFFFFFF to CN5 (Port 12,13,14)");              // Output to channel 12
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x0C);
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC0), 0xFF);
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x0D);		            // Output to channel 13
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC0), 0xFF);
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x0E);                    // Output to channel 14
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC0), 0xFF);

            System.Threading.Thread.Sleep(10);
            // Read data from CN6 (Port 15,16,17)
            lbxTest.Items.Add("Read the Input value from CN6 (Port 15,16,17)");       
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x0F);		            // Input from channel 15
            InVal0 = (PIODIO.InputByte((ushort)(wBaseAddr + 0xC0)));
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x10);	           	    // Input from channel 16
            InVal1 = (PIODIO.InputByte((ushort)(wBaseAddr + 0xC0)));
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x11);		            // Input from channel 17
            InVal2 = (PIODIO.InputByte((ushort)(wBaseAddr + 0xC0)));
            lbxTest.Items.Add("Port 15,16,17 =(HEX)" + InVal0.ToString("X2") + InVal1.ToString("X2") + InVal2.ToString("X2")); 
            lbxTest.Items.Add("");

            //Output &hAAAAAA to CN5(Port 12, 13, 14)
            lbxTest.Items.Add("Output &hAAAAAA to CN5 (Port 12,13,14)");              // Output to channel 12
            // In 0xAA each bit differs from its neighbours, and the next step's 0x55 is its
            // complement. Together they drive every line both high and low.
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x0C);
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC0), 0xAA);
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x0D);		            // Output to channel 13
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC0), 0xAA);
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x0E);                    // Output to channel 14
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC0), 0xAA);

            System.Threading.Thread.Sleep(10);
            // Read data from CN6 (Port 15,16,17)
            lbxTest.Items.Add("Read the Input value from CN6 (Port 15,16,17)");       
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x0F);		            // Input from channel 15
            InVal0 = (PIODIO.InputByte((ushort)(wBaseAddr + 0xC0)));
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x10);	           	    // Input from channel 16
            InVal1 = (PIODIO.InputByte((ushort)(wBaseAddr + 0xC0)));
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x11);		            // Input from channel 17
            InVal2 = (PIODIO.InputByte((ushort)(wBaseAddr + 0xC0)));
            lbxTest.Items.Add("Port 15,16,17 =(HEX)" + InVal0.ToString("X2") + InVal1.ToString("X2") + InVal2.ToString("X2")); 
            lbxTest.Items.Add("");

            //Output &h555555 to CN5(Port 12, 13, 14)
            lbxTest.Items.Add("Output &h555555 to CN5 (Port 12,13,14)");              // Output to channel 12
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x0C);
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC0), 0x55);
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x0D);		            // Output to channel 13
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC0), 0x55);
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x0E);                    // Output to channel 14
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC0), 0x55);

            System.Threading.Thread.Sleep(10);
            // Read data from CN6 (Port 15,16,17)
            lbxTest.Items.Add("Read the Input value from CN6 (Port 15,16,17)");       
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x0F);		            // Input from channel 15
            InVal0 = (PIODIO.InputByte((ushort)(wBaseAddr + 0xC0)));
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x10);	           	    // Input from channel 16
            InVal1 = (PIODIO.InputByte((ushort)(wBaseAddr + 0xC0)));
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x11);		            // Input from channel 17
            InVal2 = (PIODIO.InputByte((ushort)(wBaseAddr + 0xC0)));
            lbxTest.Items.Add("Port 15,16,17 =(HEX)" + InVal0.ToString("X2") + InVal1.ToString("X2") + InVal2.ToString("X2")); 
            lbxTest.Items.Add("");

            // Now CN6 to Output-mode, CN5 to Input-mode		
            lbxTest.Items.Add("Setting CN6 to Output-mode");
            lbxTest.Items.Add("Setting CN5 to Input-mode");
            // 0x07 reverses the directions so that CN6 drives and CN5 reads. It has to precede the
            // writes to ports 15 to 17.
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xD0), 0x07);
            System.Threading.Thread.Sleep(10);
            lbxTest.Items.Add("");

            //Output DATA=> &h123456 to CN6(Port 15,16,17)	
            lbxTest.Items.Add("Output &h123456 to CN6 (Port 15,16,17)");              //Output to channel 15
            // Three different bytes, 0x12, 0x34 and 0x56, go to ports 15, 16 and 17. Unlike the
            // uniform patterns, a swapped port order shows up in the readback.
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x0F);
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC0), 0x12);
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x10);		            // Output to channel 16
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC0), 0x34);
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x11);                    // Output to channel 17
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC0), 0x56);

            System.Threading.Thread.Sleep(10);
            //Read the value from diagnostic points CN5
            lbxTest.Items.Add("Read the Input value from CN5 (Port 12,13,14)");      
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x0C);			            //Input from channel 12
            InVal0 = (PIODIO.InputByte((ushort)(wBaseAddr + 0xC0)));
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x0D);			            //Input from channel 13
            InVal1 = (PIODIO.InputByte((ushort)(wBaseAddr + 0xC0)));
            PIODIO.OutputByte((ushort)(wBaseAddr + 0xC4), 0x0E);			            //Input from channel 14
            InVal2 = (PIODIO.InputByte((ushort)(wBaseAddr + 0xC0)));
            // When all three bytes read back as written, this shows "123456".
            lbxTest.Items.Add("Port 12,13,14 =(HEX)" + InVal0.ToString("X2") +  InVal1.ToString("X2") + InVal2.ToString("X2")); 
            lbxTest.Items.Add("");

            // end of test, set the message in listbox		
            lbxTest.Items.Add("Test End");               

            // set the Enabled-Status of btnActive to true
            btnActive.Enabled = true;
        }

        // exit execution when Exit Buttom
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Form1_FormClosed releases the driver.
            Close();
        }

        // Releases the driver however the form closes, by Exit or by the title bar.
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            PIODIO.DriverClose();
        }

        // initial the application when form loaded
        private void Form1_Load(object sender, EventArgs e)
        {
            // Initial the system
            btnActive.Enabled = false;

            // Driver Initial (open)
            wInitialCode = PIODIO.DriverInit();
            // A nonzero code is a failure. Returning here leaves btnActive disabled and tbxTotal
            // empty.
            if (wInitialCode != 0)
            {
                MessageBox.Show("Driver initialize error!!!");
                return;
            }

            // Search how many boards
            wInitialCode = PIODIO.SearchCard(out wTotalBoards, 0x800100);
            // On failure the same early return applies, so no test can start.
            if (wInitialCode != 0)
            {
                MessageBox.Show("SearchCard Error");
                return;
            }

            // set the number of boards 
            tbxTotal.Text = wTotalBoards.ToString();

            // Modify the Range Maximum control (nudActive)
            nudActive.Maximum = wTotalBoards - 1;

            // Modify the Range Minimum control (nudActive)
            nudActive.Minimum = 0;

            // set the Enabled-Status of btnActive to true
            btnActive.Enabled = true;
        }
    }
}
