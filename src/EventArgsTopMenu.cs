/*
 * Event data for a top menu: edit state, edit flag, dialog result, display type, and a back color
 * for the Form display type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ServiceInfoClient
{
    public class EventArgsTopMenu : EventArgs
    {
        public EditStates EditState;
        public Boolean IsEdit;
        public DialogResult Result;
        public DisplayTypes DisplayType;
        public Color BackColor;    //DisplayType == DisplayTypes.Form  　の　設定

        public EventArgsTopMenu()
        {
            EditState = EditStates.Refference;
            IsEdit = false;
            Result = DialogResult.Cancel;
            DisplayType = DisplayTypes.List;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so DisplayType starts as List and
        /// BackColor stays Color.Empty unless the caller sets them afterwards.
        /// </summary>
        public EventArgsTopMenu(EditStates status, Boolean edit, DialogResult result)
            : this()
        {
            EditState = status;
            IsEdit = edit;
            Result = result;
        }
    }
}
