/*
 * Event data naming the mouse message that the low-level hook received.
 */
using System;
namespace Screenshots.Data
{
    public class MouseHookEventArgs : EventArgs
    {
        public MouseHookMessageType MessageType { get; set; }
    }
}
