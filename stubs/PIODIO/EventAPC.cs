// Stand-in for the card driver's APC helper: it keeps the one function that PIODIO's simulated
// interrupts call, since this machine has no driver or card to deliver them.
namespace EventAPC_Ns
{
    public class EventAPC
    {
        public delegate uint dele(uint Parm);

        internal static dele ApcFunc;
        internal static uint ApcParam;

        public static uint RegisterApcFunc(out uint hEvent, dele f, uint param)
        {
            ApcFunc = f;
            ApcParam = param;
            hEvent = 1;
            return 0;
        }

        public static uint RemoveApcFunc(out uint hEvent)
        {
            ApcFunc = null;
            hEvent = 0;
            return 0;
        }
    }
}
