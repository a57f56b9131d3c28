/*
 * Event data for a bottom menu, carrying edit state, edit flag, dialog result and a back color,
 * with constructors that fill defaults.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ServiceInfoClient
{
    public class EventArgsBottomMenu : EventArgs
    {
        public EditStates EditState;
        public Boolean Edit;
        public DialogResult Result;
        public Color BackColor;

        public EventArgsBottomMenu()
        {
            EditState = EditStates.Refference;
            Edit = false;
            Result = DialogResult.Cancel;
        }

        /// <summary>
        /// Every parameter is optional, but a call with no arguments binds to the parameterless
        /// constructor instead; neither constructor sets BackColor, so it stays Color.Empty.
        /// </summary>
        public EventArgsBottomMenu(EditStates status = EditStates.Refference, Boolean edit = false, DialogResult result = DialogResult.Cancel)
        {
            EditState = status;
            Edit = edit;
            Result = result;
        }
    }

}
