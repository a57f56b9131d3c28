/*
 * Event data with a record count that stays -1 until a handler sets it.
 */
using System;

namespace ServiceInfoClient
{
    public class EventArgsSearch : EventArgs
    {
        public int Records { get; set; }
        public EventArgsSearch():base()
        {
            Records = -1;
        }
    }
}
