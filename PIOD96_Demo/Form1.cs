/*
 * Drives a loopback test of a PIOD96 digital I/O card through the PIODIO driver. Form1_Load opens
 * the driver and counts the cards, btnActive_Click looks up the chosen board's base address into
 * wAddrBase, and DigitalTest writes walking-bit patterns to one connector's three ports and reads
 * back another connector's ports. The combo-box handlers switch the test mode and log selections.
 * wAddrBase must be set by a successful btnActive_Click before DigitalTest runs. All results go to
 * lbxTest as log lines, and Exit closes the driver before closing the form.
 */
using System;
using System.Windows.Forms;
using PIODIO_Ns; 

namespace PIOD96_Demo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// I/O base address of the selected board, filled by GetConfigAddressSpace; every register
        /// address in DigitalTest is an offset from it.
        /// </summary>
        private uint wAddrBase;
        private ushort wIrqNo;
        private ushort wSubVendor;
        private ushort wSubDevice;
        private ushort wSubAux;
        private ushort wSlotBus;
        private ushort wSlotDevice;
        private ushort wInitialCode;
        /// <summary>
        /// Card count filled by SearchCard; board numbers from nudActive are accepted in the range
        /// 0 to wBoards - 1.
        /// </summary>
        private ushort wBoards;
        /// <summary>
        /// Latest bytes read from the input connector's three ports, logged in the same loop pass.
        /// </summary>
        private uint InVal0;
        private uint InVal1;
        private uint InVal2;
        /// <summary>
        /// Connector numbers 1 to 4, used as loop counters in the all-connect run.
        /// </summary>
        private uint InCon;
        private uint OutCon;

        public Form1()
        {
            InitializeComponent();

        }

        private void Form1_Load(object sender, EventArgs e)
        {

            wInitialCode = PIODIO.DriverInit();                         //開啟DRIVER

            nudActive.Value = 0;

            // Any nonzero return counts as failure, and the test button is disabled so no register
            // access can be started.
            if (wInitialCode != 0)                                      //開啟DRIVER失敗
            {
                lbxTest.Items.Add("Driver initialize error!!!PIODIO Card Error!!!");
                btnActive.Enabled = false;                              //讓TEST BOTTON失效                            
            }
            else
            {
                // A nonzero return is an error; on success, wBoards holds the number of cards
                // found.
                if (PIODIO.SearchCard(out wBoards, 0x00800110) != 0)      //搜尋有無PIOD96 Card
                {
                    lbxTest.Items.Add("Search Card ERROR!!!");
                    btnActive.Enabled = false;                            //讓TEST BOTTON失效
                }
                else
                {
                    btnActive.Enabled = true;
                    tbxTotal.Text = wBoards.ToString();                   //計算 塊PIOD96 
                    nudActive.Minimum = 0;
                    // Board numbers are zero-based, so with 2 cards the selector allows 0 and 1.
                    nudActive.Maximum = wBoards - 1;
                    // Setting index 0 raises cbxSelect_SelectedIndexChanged, which clears the log
                    // and disables the connector boxes before the prompt below is added.
                    cbxSelect.SelectedIndex = 0;
                    lbxTest.Items.Add("Please Select Test Mode!!");
                }
            }
        }


        private void DigitalTest(uint OutputConnect, uint InputConnect)
        {
            // Callers pass 1-based connectors, which become 0-based here; each connector owns
            // three port numbers and a 16-byte register block. For example, OutputConnect 2
            // becomes 1, is logged as ports 3,4,5, and has its mode register at wAddrBase + 0xCC +
            // 16.
            OutputConnect -= 1;
            InputConnect -= 1;
            lbxTest.Items.Add("");
            lbxTest.Items.Add("Setting CN" + Convert.ToString(OutputConnect + 1) + "(Port" + Convert.ToString(OutputConnect * 3) + ","
                + Convert.ToString(OutputConnect * 3 + 1) + "," + Convert.ToString(OutputConnect * 3 + 2) + ") to Output-Mode");
            PIODIO.OutputByte(wAddrBase + 0xCC + 16 * OutputConnect, 0x7);                 //設定CNn為Output-Mode
            lbxTest.Items.Add("Setting CN" + Convert.ToString(InputConnect + 1) + "(Port" + Convert.ToString(InputConnect * 3) + ","
                + Convert.ToString(InputConnect * 3 + 1) + "," + Convert.ToString(InputConnect * 3 + 2) + ") to Input-Mode");
            PIODIO.OutputByte(wAddrBase + 0xCC + 16 * InputConnect, 0x0);                  //設定CNn為Input-Mode
            lbxTest.Items.Add(" ");

            for (uint I = 0x1; I <= 0xFF; I *= 2)
            {
                // The same byte goes to all three ports at offsets 0xC0, 0xC4 and 0xC8 of the
                // block, so each value read back can be compared directly with I.
                PIODIO.OutputByte(wAddrBase + 0xC0 + 16 * OutputConnect, (ushort)I);         //OUTPUT PORT A,
                PIODIO.OutputByte(wAddrBase + 0xC4 + 16 * OutputConnect, (ushort)I);         //OUTPUT PORT B,
                PIODIO.OutputByte(wAddrBase + 0xC8 + 16 * OutputConnect, (ushort)I);         //OUTPUT PORT C,

                InVal0 = PIODIO.InputByte(wAddrBase + 0xC0 + 16 * InputConnect);  //INPUT PORT A
                InVal1 = PIODIO.InputByte(wAddrBase + 0xC4 + 16 * InputConnect);  //INPUT PORT B
                InVal2 = PIODIO.InputByte(wAddrBase + 0xC8 + 16 * InputConnect);  //INPUT PORT C

                lbxTest.Items.Add("Output CN" + Convert.ToString(OutputConnect + 1) + "(Port" + Convert.ToString(OutputConnect * 3) + ","
                    + Convert.ToString(OutputConnect * 3 + 1) + "," + Convert.ToString(OutputConnect * 3 + 2) + ") (Hex) = "
                    + Convert.ToString(I, 16).ToUpper() + " " + Convert.ToString(I, 16).ToUpper() + " " + Convert.ToString(I, 16).ToUpper());

                lbxTest.Items.Add("Input CN" + Convert.ToString(InputConnect + 1) + "(Port" + Convert.ToString(InputConnect * 3) + ","
                    + Convert.ToString(InputConnect * 3 + 1) + "," + Convert.ToString(InputConnect * 3 + 2) + ") (Hex) = "
                    + Convert.ToString(InVal0, 16).ToUpper() + " " + Convert.ToString(InVal1, 16).ToUpper() + " " + Convert.ToString(InVal2, 16).ToUpper());

                // Selecting the last item scrolls the list to the newest line. The 100 ms pause
                // and DoEvents let the list repaint, so each pair takes about 0.8 s.
                lbxTest.SelectedIndex = lbxTest.Items.Count - 1;
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
            }
        }

        private void btnActive_Click(object sender, EventArgs e)
        {
            lbxTest.Items.Clear();

            // Rejects board numbers outside 0 to wBoards - 1 before the driver is asked for that
            // board's address.
            if (Convert.ToInt16(nudActive.Value) < 0 || Convert.ToInt16(nudActive.Value) > wBoards - 1)
            {
                lbxTest.Items.Add("Invalid board number,Please Retry!!!");
                return;
            }

            // Fills wAddrBase for the chosen board; on failure it returns before any register is
            // written.
            if (PIODIO.GetConfigAddressSpace(Convert.ToUInt16(nudActive.Value), out wAddrBase, out wIrqNo, out wSubVendor,
                out wSubDevice, out wSubAux, out wSlotBus, out wSlotDevice) != 0)
            {
                lbxTest.Items.Add("Get Config-Address-Space Error !!!");
                return;
            }
            else
            {
                // The button stays disabled during the run because DoEvents would otherwise let a
                // second click start a nested test, and Exit close the driver under it.
                btnActive.Enabled = false;
                btnExit.Enabled = false;
                cbxOutput.Enabled = false;
                cbxInput.Enabled = false;

                lbxTest.Items.Add("Enable All DI/DO");
                lbxTest.Items.Add(" ");
                PIODIO.OutputByte(wAddrBase + 0x00, 0x1);                                      //ENABLE ALL DI/DO

                // Index 0 runs every ordered pair of distinct connectors: 4 × 3 = 12 calls, so
                // both 1→2 and 2→1 run.
                if (cbxSelect.SelectedIndex == 0) // all Connect Set
                {
                    for (OutCon = 1; OutCon <= 4; OutCon++)
                    {

                        for (InCon = 1; InCon <= 4; InCon++)
                        {
                            if (OutCon != InCon)
                            {
                                DigitalTest(OutCon, InCon);
                            }
                        }
                    }

                }

                else                                                           //USER DEFINE CONNECT
                {
                    // Index 0 of each box is the placeholder, so the product is positive when both
                    // boxes hold real connectors: 2 × 3 = 6 runs the test, and 0 × 3 = 0 logs the
                    // warning.
                    if ((cbxOutput.SelectedIndex) * (cbxInput.SelectedIndex) > 0) //有指定CONNECTION
                    {
                        DigitalTest(Convert.ToUInt16(cbxOutput.SelectedIndex), Convert.ToUInt16(cbxInput.SelectedIndex));
                    }
                    else
                    {
                        lbxTest.Items.Add("You not Select Output Connect or InputConnect!!!");
                    }
                    // Re-enabled only in user-select mode; after an all-connect run they stay
                    // disabled, as cbxSelect_SelectedIndexChanged left them.
                    cbxOutput.Enabled = true;
                    cbxInput.Enabled = true;

                }
                lbxTest.Items.Add(" ");
                lbxTest.Items.Add(" Test End ");
                btnActive.Enabled = true;      //重啟動TEST BOTTON
                btnExit.Enabled = true;
            }
        }

        private void cbxSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the log and enables the connector boxes only for user-select mode.
            lbxTest.Items.Clear();

            if (cbxSelect.SelectedIndex == 0) // all Connect Set
            {
                lbxTest.Items.Add("All Connect Test");
                cbxOutput.Enabled = false;
                cbxInput.Enabled = false;
            }
            else
            {
                lbxTest.Items.Add("Please to Select Output Connect And Input Connect");
                cbxOutput.Enabled = true;
                cbxInput.Enabled = true;
                // Resetting to the placeholder makes btnActive_Click warn until both connectors
                // are chosen again.
                cbxOutput.SelectedIndex = 0; //所有COMBO方塊的"--選擇--"和初始定義地方
                cbxInput.SelectedIndex = 0;
            }
        }

        private void cbxOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the placeholder, so a reset from cbxSelect_SelectedIndexChanged logs
            // nothing.
            if (cbxOutput.SelectedIndex != 0) //所有COMBO方塊的"--選擇--"和初始定義地方
            {
                lbxTest.Items.Add("You Select Output Connect => " + cbxOutput.Text);
            }
        }

        private void cbxInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same placeholder rule as the output box.
            if (cbxInput.SelectedIndex != 0) //所有COMBO方塊的"--選擇--"和初始定義地方
            {
                lbxTest.Items.Add("You Select Input Connect => " + cbxInput.Text);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closes the driver opened by DriverInit in Form1_Load before the form closes.
            PIODIO.DriverClose();                                      //關閉DRIVER
            Close();
        }
    }
}
