// Stand-in for the phone's notifications (Assets.SimpleAndroidNotifications), not the plugin's code:
// scheduled notifications are kept in a list for the host to read; nothing is shown.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
    public class NotificationParams
    {
        public int Id;
        public TimeSpan Delay;
        public string Title, Message, Ticker, LargeIcon;
        public bool Sound, Vibrate, Light;
        public NotificationIcon SmallIcon;
        public Color SmallIconColor;
    }

    public static class NotificationManager
    {
        public static readonly List<NotificationParams> scheduled = new List<NotificationParams>();

        public static int SendCustom(NotificationParams notificationParams)
        {
            scheduled.Add(notificationParams);
            return notificationParams.Id;
        }

        public static void CancelAll()
        {
            scheduled.Clear();
        }
    }
}
