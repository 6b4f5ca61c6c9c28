using System;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications {
    /// <summary>
    ///     Example for local push notifications.
    /// </summary>
    public class LocalPushNotification : MonoBehaviour {
        /// <summary>
        /// Clears reminders left from an earlier session each time the app starts.
        /// </summary>
        private void Start() {
            NotificationManager.CancelAll();
        }

        /// <summary>
        /// Schedules a reminder when the app goes to the background and clears it when the app comes back.
        /// </summary>
        private void OnApplicationPause(bool isPaused) {
            if (!isPaused) {
                NotificationManager.CancelAll();
                return;
            }
            // Delay is 24*60*60 = 86400 seconds, one day; a random Id keeps each scheduled
            // reminder separate.
            var notificationParams = new NotificationParams {
                Id = UnityEngine.Random.Range(0, int.MaxValue),
                Delay = TimeSpan.FromSeconds(24*60*60),
                Title = "Kids Throat Surgery Simulator",
                Message = "Play now and Learn to be a throat doctor!",
                Ticker = "Ticker",
                Sound = true,
                Vibrate = true,
                Light = true,
                SmallIcon = NotificationIcon.Heart,
                SmallIconColor = new Color(0, 0.5f, 0),
                LargeIcon = "app_icon"
            };

            NotificationManager.SendCustom(notificationParams);
        }
    }
}
