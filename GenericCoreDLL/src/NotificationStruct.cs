/*
 * Notification text, date string and boolean read flag as plain fields.
 */
using System;

namespace GenericCoreDLL
{
    public struct NotificationStruct
    {
        public String notification;
        public String Date;
        public bool isRead;
    }
}
