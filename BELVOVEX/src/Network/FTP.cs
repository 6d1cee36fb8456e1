/*
 * Holds one static Boolean, false at start, which any code can read or set through Working.
 */
namespace BELVOVEX.Network
{
    public class FTP
    {
        static bool m_Working = false;

        public static bool Working
        {
            get
            {
                return m_Working;
            }
            set
            {
                m_Working = value;
            }
        }
    }
}
