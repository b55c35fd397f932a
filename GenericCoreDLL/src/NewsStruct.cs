/*
 * News record in which isRead and isRotator are strings, unlike the boolean isRead in
 * NewsAndNotificationsStruct.
 */
namespace GenericCoreDLL
{
    public struct NewsStruct
    {
        public string news;
        public bool byBroker;
        public string Date;
        public string isRead;
        public string title;
        public string expiry;
        public string isRotator;
        public string NewsID;

    }
}
