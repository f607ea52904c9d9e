/*
 * Carries a cancelable event's data together with a read-only TbHandled flag that is fixed when
 * the arguments are constructed.
 */
namespace BazneKontroleNew
{
    using System.ComponentModel;

    public class BazniTextboxMaskNewCancelEventArgs : CancelEventArgs
    {
        private readonly bool m_TbHandled = false;

        public BazniTextboxMaskNewCancelEventArgs(bool TbHandled)
        {
            this.m_TbHandled = TbHandled;
        }

        public bool TbHandled
        {
            get
            {
                return this.m_TbHandled;
            }
        }
    }
}
