/*
 * One record type for news and notifications. Date, expiry and isRotator are strings, while
 * byBroker and isRead are booleans.
 */
using System;

namespace GenericCoreDLL
{
    public struct NewsAndNotificationsStruct
    {
        public String text;
        public bool byBroker;
        public String Date;
        public bool isRead;
        public bool isNews; //false is notification
        public String newsID;
        public String title;
        public String expiry;
        public String isRotator;


    }
}
