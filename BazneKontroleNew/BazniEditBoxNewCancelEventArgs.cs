/*
 * Adds to CancelEventArgs a read-only TbHandled flag, fixed when the arguments are created.
 */
using System.ComponentModel;

namespace BazneKontroleNew
{
    public class BazniEditBoxNewCancelEventArgs : CancelEventArgs
    {
        private readonly bool m_TbHandled = false;
        public BazniEditBoxNewCancelEventArgs(bool TbHandled)
        {
            m_TbHandled = TbHandled;
        }
        public bool TbHandled
        {
            get { return m_TbHandled; }
        }
    }
}
