// Stand-in for the card driver and its cards: this machine has neither, so the cards are simulated
// here with the loopback cable that each test program asks for. PIODIO_BOARDS sets how many cards
// SearchCard finds (default 1; a negative count makes the search fail).
using System;
using System.Collections.Generic;
using EventAPC_Ns;

namespace PIODIO_Ns
{
    public class PIODIO
    {
        const uint FirstBase = 0xC000, Span = 0x100;
        const ushort P2C3 = 0x08, P5C3 = 0x20;   // interrupt sources, as enabled at base+0xF0

        static uint cardId;
        static ushort boards;
        // The byte last written at each address, and the byte last written to any port on each wire.
        static Dictionary<uint, ushort> latch = new Dictionary<uint, ushort>();
        static Dictionary<long, ushort> wire = new Dictionary<long, ushort>();
        // Interrupts of the board PIOD48_IntInstall was given, while installed.
        static int intBoard = -1;
        static uint intCount;
        static Queue<ushort[]> activeFlags = new Queue<ushort[]>();

        public static ushort DriverInit()
        {
            return 0;
        }

        public static ushort DriverClose()
        {
            return 0;
        }

        public static ushort SearchCard(out ushort wTotalBoards, uint dwCardID)
        {
            string env = Environment.GetEnvironmentVariable("PIODIO_BOARDS");
            int found = string.IsNullOrEmpty(env) ? 1 : Convert.ToInt32(env);
            cardId = dwCardID;
            // A negative count stands for a search that fails.
            boards = wTotalBoards = (ushort)Math.Max(found, 0);
            return (ushort)(found < 0 ? 1 : 0);
        }

        public static ushort GetConfigAddressSpace(ushort wBoardNo, out uint wAddrBase, out ushort wIrq, out ushort wSubVendor,
            out ushort wSubDevice, out ushort wSubAux, out ushort wSlotBus, out ushort wSlotDevice)
        {
            wIrq = wSubVendor = wSubDevice = wSubAux = wSlotBus = wSlotDevice = 0;
            wAddrBase = 0;
            if (wBoardNo >= boards) return 1;
            wAddrBase = FirstBase + wBoardNo * Span;
            return 0;
        }

        public static ushort GetConfigAddressSpace(ushort wBoardNo, out ushort wAddrBase, out ushort wIrq, out ushort wSubVendor,
            out ushort wSubDevice, out ushort wSubAux, out ushort wSlotBus, out ushort wSlotDevice)
        {
            uint dwAddrBase;
            ushort wRet = GetConfigAddressSpace(wBoardNo, out dwAddrBase, out wIrq, out wSubVendor, out wSubDevice, out wSubAux, out wSlotBus, out wSlotDevice);
            wAddrBase = (ushort)dwAddrBase;
            return wRet;
        }

        // The wire of the cable that a port's data register sits on, or -1 for any other register.
        static long Wire(uint wPortAddr)
        {
            uint board = (wPortAddr - FirstBase) / Span, offset = (wPortAddr - FirstBase) % Span;
            uint port;
            switch (cardId)
            {
                case 0x98800150:
                case 0x800100:
                    // base+0xC4 selects the port that base+0xC0 reaches; CN5 (ports 12-14) is
                    // cabled pin for pin to CN6 (ports 15-17).
                    if (offset != 0xC0) return -1;
                    port = Latch(wPortAddr + 4);
                    if (port >= 12 && port <= 14) port += 3;
                    break;
                case 0x800130:
                    // Ports 0-5 at 0xC0-0xC8 and 0xD0-0xD8, all looped together: the 37-pin
                    // ports 0-2 to each other and to the 50-pin ports 3-5.
                    if (offset < 0xC0 || offset > 0xD8 || offset % 4 != 0 || offset == 0xCC) return -1;
                    port = 0;
                    break;
                case 0x800110:
                    // Connector n's ports A, B, C at 0xC0+16(n-1) + 0, 4, 8; each port is cabled
                    // to the same port of every other connector.
                    if (offset < 0xC0 || offset % 4 != 0 || offset % 16 == 0xC) return -1;
                    port = offset % 16 / 4;
                    break;
                default:
                    return -1;
            }
            return board * 256L + port;
        }

        static ushort Latch(uint wPortAddr)
        {
            ushort wVal;
            latch.TryGetValue(wPortAddr, out wVal);
            return wVal;
        }

        public static void OutputByte(uint wPortAddr, ushort wOutputVal)
        {
            uint board = (wPortAddr - FirstBase) / Span, offset = (wPortAddr - FirstBase) % Span;
            // P0A0 is wired to P2C3 and P3A0 to P5C3: each change of either bit 0 is an interrupt.
            ushort source = offset == 0xC0 ? P2C3 : offset == 0xD0 ? P5C3 : (ushort)0;
            if (cardId == 0x800130 && board == intBoard && (source & Latch(wPortAddr - offset + 0xF0)) != 0
                && ((Latch(wPortAddr) ^ wOutputVal) & 1) != 0)
            {
                intCount++;
                bool high = (wOutputVal & 1) != 0;
                activeFlags.Enqueue(new ushort[] { high ? source : (ushort)0, high ? (ushort)0 : source });
                if (EventAPC.ApcFunc != null) EventAPC.ApcFunc(EventAPC.ApcParam);
            }
            latch[wPortAddr] = wOutputVal;
            long w = Wire(wPortAddr);
            if (w >= 0) wire[w] = wOutputVal;
        }

        public static ushort InputByte(uint wPortAddr)
        {
            long w = Wire(wPortAddr);
            if (w < 0) return Latch(wPortAddr);
            ushort wVal;
            wire.TryGetValue(w, out wVal);
            return wVal;
        }

        public static ushort PIOD48_SetCounter(uint wBase, ushort wCounterNo, ushort wCounterMode, uint wCounterValue)
        {
            return 0;
        }

        public static ushort PIOD48_IntInstall(ushort wBoardNo, out uint hEvent, ushort wInterruptLevel, ushort wPriority)
        {
            hEvent = 0;
            if (wBoardNo >= boards) return 1;
            hEvent = 1;
            intBoard = wBoardNo;
            intCount = 0;
            activeFlags.Clear();
            return 0;
        }

        public static ushort IntRemove()
        {
            intBoard = -1;
            return 0;
        }

        public static ushort PIOD48_IntGetActiveFlag(out ushort wActiveHigh, out ushort wActiveLow)
        {
            wActiveHigh = wActiveLow = 0;
            if (activeFlags.Count == 0) return 1;
            ushort[] flags = activeFlags.Dequeue();
            wActiveHigh = flags[0];
            wActiveLow = flags[1];
            return 0;
        }

        public static ushort PIOD48_IntGetCount(out uint dwIntCount)
        {
            dwIntCount = intCount;
            return 0;
        }
    }
}
