/*
 * Declares a nested enum naming two menu modes, Master and Spec.
 */
using System.Windows.Forms;

namespace ServiceInfoClient
{
    public class BottomMenuMode
    {
        public enum MenuMode
        {
            Master,
            Spec,
        }

    }
}
