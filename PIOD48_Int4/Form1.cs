/*
 * Runs an interrupt demo against a digital I/O board through the PIODIO driver wrapper and the
 * EventAPC callback library. On load it initializes the driver, counts the boards and sets the
 * board-number range. Active then sets up the chosen board's ports, counters and interrupt
 * sources, registers MyApcFunction as the APC callback and installs the interrupt. A ten-cycle
 * loop on the UI thread pulses Port-0 and Port-3, reads active flags, and calls
 * Application.DoEvents so a second click (Stop) can clear bProcessing and end the loop early.
 * Teardown removes the interrupt and the callback, resets the counters and shows the driver's
 * interrupt count next to the callback count.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using PIODIO_Ns;
using EventAPC_Ns;

namespace PIOD48_Int4
{
    public partial class Form1 : Form
    {
        [DllImport("Kernel32.dll", EntryPoint = "CreateEventA")]
        public static extern uint CreateEvent(uint lpEventAttributes, uint bManualReset, uint bInitialState, uint lpName);

        [DllImport("Kernel32.dll")]
        public static extern uint WaitForSingleObject(uint hHandle, uint dwMilliseconds);

        [DllImport("Kernel32.dll")]
        public static extern uint CloseHandle(out uint hObject);
        /////////////////////////////////////////////////
        //// Variables Define
        /////////////////////////////////////////////////
        public ushort wInitialCode;
        /// <summary>
        /// Board count written by SearchCard in Form1_Load; valid board numbers are 0 to
        /// wTotalBoards - 1.
        /// </summary>
        public ushort wTotalBoards;
        public ushort wIrq;
        public ushort wSubVendor;
        public ushort wSubDevice;
        public ushort wSubAux;
        public ushort wSlotBus;
        public ushort wSlotDevice;
        /// <summary>
        /// Base I/O address from GetConfigAddressSpace; every port, counter and interrupt register
        /// write in the test adds an offset to it.
        /// </summary>
        public uint wBaseAddr;
        public uint hEvent;
        /// <summary>
        /// Filled by PIOD48_IntGetCount after the interrupt is removed, so it holds the total for
        /// the whole run.
        /// </summary>
        public uint dwIntCount;
        /// <summary>
        /// Incremented only by MyApcFunction and zeroed at the start of each Active run.
        /// </summary>
        public uint dwServiceCount;
        public uint hServiceThread;
        public uint Tid;
        /// <summary>
        /// Running total of successful PIOD48_IntGetActiveFlag reads; it is reset once per run, not
        /// per cycle, so the logged Count keeps rising across all ten cycles.
        /// </summary>
        public uint dwFlagCount;
        public uint wVal;
        public ushort InVal1;
        public ushort InVal2;
        public ushort InVal3;
        public ushort InVal4;
        /// <summary>
        /// Output slots for PIOD48_IntGetActiveFlag, logged each time the call returns 0.
        /// </summary>
        public ushort wfActiveHigh;
        public ushort wfActiveLow;
        // This is the static function that will be called from APC Dll
        EventAPC.dele MyFunctionAddr = null;
        // define this instance is processing or be processed
        public bool bProcessing = false;


        public Form1()
        {
            InitializeComponent();
        }
        ////////////////////////////////////////////////////
        //  A Active Button
        ////////////////////////////////////////////////////
        private void btnActive_Click(object sender, EventArgs e)
        {
            // This branch runs only re-entrantly, when Application.DoEvents in the test loop below
            // handles a second click. Clearing bProcessing makes that loop break after its current
            // cycle; Active stays off until its teardown is done.
            if (btnActive.Text == "Stop")
            {
                btnActive.Text = "Active";
                btnActive.Enabled = false;
                btnExit.Enabled = true;
                bProcessing = false;
                return;
            }
            lbxTest.Items.Clear();
            // The bound is the count SearchCard found, not tbxTotal's text, which the user can edit.
            if (Convert.ToInt16(nudActive.Value) < 0 ||
                Convert.ToInt16(nudActive.Value) > wTotalBoards - 1)
            {
                lbxTest.Items.Add("Invalid board number,Please Retry!!!");
                return;
            }

            //////////将中断寄存器打开
            if (PIODIO.GetConfigAddressSpace((ushort)(Convert.ToInt16(nudActive.Value)),
                                             out wBaseAddr, out wIrq, out wSubVendor, out wSubDevice, out wSubAux, out wSlotBus, out wSlotDevice) != 0)
            {
                MessageBox.Show("Get Config-Address-Space Error!!");
                return;
            }
            else
            {
                lbxTest.Items.Add("Enable All DI/DO");
                // Per the log lines, the writes at offsets 204 and 220 configure ports 0, 1, 3 and
                // 4 as outputs and ports 2 and 5 as inputs, which the loopback wires in the list
                // box rely on.
                PIODIO.OutputByte(wBaseAddr, 1);

                lbxTest.Items.Add("Setting Port-2 to Input-mode");
                lbxTest.Items.Add("Setting Port-0,1 to Output-mode");
                PIODIO.OutputByte(wBaseAddr + 204, 0x89);

                lbxTest.Items.Add("Setting Port-5 to Input-mode");
                lbxTest.Items.Add("Setting Port-3,4 to Output-mode");
                PIODIO.OutputByte(wBaseAddr + 220, 0x89);

                PIODIO.PIOD48_SetCounter(wBaseAddr, 0, 3, 100);
                PIODIO.PIOD48_SetCounter(wBaseAddr, 1, 3, 2000);
                PIODIO.PIOD48_SetCounter(wBaseAddr, 2, 3, 2000);

                lbxTest.Items.Add("set P2C3 and P5C3 as interrupt source");
                // After this write, edges arriving on P2C3 and P5C3 (wired to P0A0 and P3A0) raise
                // the interrupt.
                PIODIO.OutputByte(wBaseAddr + 240, 0x28);


                ////////////registter the APC function
                dwServiceCount = 0;
                dwIntCount = 0;
                hEvent = 0;
                // Registers the delegate created in Form1_Load; a nonzero return leaves Active
                // disabled, so only Exit is left.
                wVal = (uint)EventAPC.RegisterApcFunc(out hEvent, MyFunctionAddr, 0);
                if (wVal != 0)
                {
                    lbxTest.Items.Add("Register APC Error!!!");
                    btnActive.Enabled = false;
                    return;
                }
                lbxTest.Items.Add("Register APC Success!!!");
                // Set before installing the interrupt; the test loop keeps running only while this
                // stays true.
                bProcessing = true;

                ushort StartLevel = 15;
                ushort ServicePriority = 3;
                // On failure the interrupt and the APC registration are both removed before
                // returning, so a retry starts clean.
                if (PIODIO.PIOD48_IntInstall((ushort)(Convert.ToInt16(nudActive.Value)),
                                  out hEvent,
                                  StartLevel,
                                  ServicePriority) == 0)
                {
                    lbxTest.Items.Add("Interrup Install Success!!!");
                }
                else
                {
                    lbxTest.Items.Add("Interrup Install Error!!!");
                    PIODIO.IntRemove();
                    EventAPC.RemoveApcFunc(out hEvent);
                    lbxTest.Items.Add("Remove APC Function!!!");
                    return;
                }
                lbxTest.Items.Add("");
                lbxTest.Items.Add("Send the HIGH and LOW to the Port-0,3 to generate the TRIGGER");
                lbxTest.Items.Add("The users can replace the internal-trigger by external-trigger.");

                /////////////////////////////////////////////
                ////////////生成change_state数据
                /////////////////////////////////////////////

                btnActive.Text = "Stop";
                // Exit stays off during the loop because DoEvents could otherwise run DriverClose
                // while the board is still in use.
                btnExit.Enabled = false;
                dwFlagCount = 0;

                // Ten cycles; each waits 200 ms, drives both output ports high, waits 200 ms,
                // drives them low, then waits 200 ms more before reading flags.
                for (UInt32 I = 0; I <= 9; I++)
                {
                    lbxTest.Items.Add("");
                    Thread.Sleep(200);
                    lbxTest.Items.Add("   Output &h01 to Port-0");
                    PIODIO.OutputByte(wBaseAddr + 0xC0, 0x01);

                    lbxTest.Items.Add("   Output &h01 to Port-3");
                    PIODIO.OutputByte(wBaseAddr + 0xD0, 0x01);

                    Thread.Sleep(200);
                    lbxTest.Items.Add("   Output &h00 to Port-0");
                    PIODIO.OutputByte(wBaseAddr + 0xC0, 0x00);

                    lbxTest.Items.Add("   Output &h00 to Port-3");
                    PIODIO.OutputByte(wBaseAddr + 0xD0, 0x00);
                    // Lets the form repaint and handle a Stop click; this is where the re-entrant
                    // branch at the top of the handler runs.
                    Application.DoEvents();

                    Thread.Sleep(200);
                    // Each call that returns 0 logs one flag reading, so the inner loop repeats
                    // until the driver reports a nonzero result.
                    while (PIODIO.PIOD48_IntGetActiveFlag(out wfActiveHigh, out wfActiveLow) == 0)
                    {
                        dwFlagCount++;
                        lbxTest.Items.Add("ActiveFlag High:" + wfActiveHigh.ToString() + " Low:" + wfActiveLow.ToString() + " Count:" + dwFlagCount.ToString());
                    }

                    // Checked only after the cycle's output and flag reads, so Stop ends the test
                    // after the current cycle.
                    if (bProcessing == false) break;

                    // Selecting the last item scrolls the list box to the newest line.
                    lbxTest.SelectedIndex = lbxTest.Items.Count - 1;
                }

                // The interrupt is removed before the APC function is unregistered, with a
                // one-second pause between the two steps.
                PIODIO.IntRemove();
                lbxTest.Items.Add("Stop Interrupt!!!");
                Thread.Sleep(1000);

                bProcessing = false;
                EventAPC.RemoveApcFunc(out hEvent);
                lbxTest.Items.Add("Remove APC Function!!!");
                // Puts the counters back into mode 0 with value 1, replacing the mode 3 settings
                // made during setup.
                PIODIO.PIOD48_SetCounter(wBaseAddr, 0, 0, 1);//0=模式0
                PIODIO.PIOD48_SetCounter(wBaseAddr, 1, 0, 1);
                PIODIO.PIOD48_SetCounter(wBaseAddr, 2, 0, 1);
                PIODIO.PIOD48_SetCounter(wBaseAddr, 0, 0, 1);

                if (PIODIO.PIOD48_IntGetCount(out dwIntCount) == 0)
                {
                    lbxTest.Items.Add("Interrupt Counter:" + Convert.ToString(dwIntCount));
                }
                else
                {
                    lbxTest.Items.Add("Get Interrupt Error!!!");
                }
                // Shown next to the driver's interrupt count so the two totals can be compared.
                lbxTest.Items.Add("ServiceCount Counter:" + Convert.ToString(dwServiceCount));
                lbxTest.Items.Add(" ");

                lbxTest.Items.Add("Test End!!!");

                // Shared cleanup for both a normal end and a Stop: the buttons are restored and
                // the flag cleared.
                btnActive.Text = "Active";
                btnActive.Enabled = true;
                btnExit.Enabled = true;
                bProcessing = false;
            }
        }
        ////////////////////////////////////////////////////
        //  B Exit Button
        ////////////////////////////////////////////////////
        private void btnExit_Click(object sender, EventArgs e)
        {
            // The driver is closed before the form closes.
            PIODIO.DriverClose();
            this.Close();
        }
        ////////////////////////////////////////////////////
        // C Form1 Load
        ////////////////////////////////////////////////////
        private void Form1_Load(object sender, EventArgs e)
        {
            // create the delegate
            MyFunctionAddr = new EventAPC.dele(MyApcFunction);
            // Active stays disabled if either driver step below fails.
            btnActive.Enabled = false;
            ///////驱动程序找到pedio48
            if ((wInitialCode = PIODIO.DriverInit()) != 0)
            {
                MessageBox.Show("Driver initialize error!!!");
                return;
            }
            if ((wInitialCode = PIODIO.SearchCard(out wTotalBoards, 0x00800130)) != 0)
            {
                MessageBox.Show("SearchCard Error");
                return;
            }
            tbxTotal.Text = wTotalBoards.ToString();
            // Example: 3 boards gives a selectable range of 0 to 2.
            nudActive.Maximum = wTotalBoards - 1;
            nudActive.Minimum = 0;
            btnActive.Enabled = true;
        }
        ////////////////////////////////////////////////////
        //  D ApcFunction
        ////////////////////////////////////////////////////
        public UInt32 MyApcFunction(UInt32 Parm)
        {
            // Its only effect is this count, which the Active handler reports after teardown.
            dwServiceCount++;
            return (0);
        }
        ////////////////////////////////////////////////////
//  E PIOD48_INT2InitialHigh
        ////////////////////////////////////////////////////
//   wAddrBase       { base register address }
//   wClockIntConfig { streaming interrupt configuration }
//   wCounter0Config { up counter:streaming clock source, pulsed or toggled output }
//   wCounter0Value  { up counter: dividing value }
        ////////////////////////////////////////////////////
        private void PIOD48u_INT2InitialHigh(UInt32 wAddrBase, ushort wClockIntConfig, ushort wCounter0Config, UInt32 wCounter0Value)
        {
            // Writes the interrupt configuration at base + 0xF0, then programs counter 0.
            PIODIO.OutputByte(wAddrBase + 0x0f0, wClockIntConfig);
            // Halves the config and keeps the low three bits; e.g. 6 gives 3 & 7 = 3, and 18 gives
            // 9 & 7 = 1.
            wCounter0Config = (ushort)((wCounter0Config / 2) & 7);                                 //{streaming clock selection: use counter0 }
            PIODIO.PIOD48_SetCounter(wAddrBase, 0, wCounter0Config, wCounter0Value);
        }
        ////////////////////////////////////////////////////
//  F PIOD48_INT3InitialHigh
        ////////////////////////////////////////////////////
//   wAddrBase       { base register address }
//   wClockIntConfig { streaming interrupt configuration }
//   wCounter1Config { up counter1:streaming config }
//   wCounter1Value  { up counter1: divind value }
//   wCounter2Config { up counter2:streaming config }
//   wCounter2Value  { up counter2: divind value }
        ////////////////////////////////////////////////////
        private void PIOD48u_INT3InitialHigh(UInt32 wAddrBase, ushort wClockIntConfig,
                                            ushort wCounter1Config, uint wCounter1Value,
                                            ushort wCounter2Config, uint wCounter2Value)
        {
            // Counters 1 and 2 take configs reduced the same way: divide by 2, then keep the low
            // three bits.
            PIODIO.OutputByte(wAddrBase + 0x0f0, wClockIntConfig);          //{initiate streaming interrupt}

            wCounter1Config = (ushort)((wCounter1Config / 2) & 7);               //{streaming clock selection: use counter1}
            wCounter2Config = (ushort)((wCounter2Config / 2) & 7);               //{streaming latch selection: use counter2}
            PIODIO.PIOD48_SetCounter(wAddrBase, 1, wCounter1Config, wCounter1Value);
            PIODIO.PIOD48_SetCounter(wAddrBase, 2, wCounter2Config, wCounter2Value);
            // Spins until bit 3 (mask 0x08) of the byte read at base + 7 is set; the calling
            // thread does nothing else until then.
            do
            {

            } while ((PIODIO.InputByte(wAddrBase + 7) & 0x08) == 0);              // wait streaming input seted high bit3:

        }
    }
}
