/*
 * Keeps timed on-screen notices. Show stamps each notice with an end time of Time.time plus its
 * seconds. OnGUI, run on every GUI pass, first drops expired notices and then draws the rest in
 * the order they were added, as boxes tinted green or red.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SYRIVO
{
    public enum NotificationType
    {
        Green,
        Red
    }

    public class NotificationSystem
    {
        public static readonly NotificationSystem Instance = new NotificationSystem();

        private readonly List<(string text, NotificationType type, float endTime)> _notices = new List<(string, NotificationType, float)>();

        public void Show(string text, NotificationType type, float seconds)
        {
            _notices.Add((text, type, Time.time + seconds));
        }

        public void OnGUI()
        {
            // Because the test is >=, a notice ending at 104 is still drawn at 103.9 but is gone
            // at 104.
            _notices.RemoveAll(notice => Time.time >= notice.endTime);
            foreach (var notice in _notices)
            {
                var previousColor = GUI.backgroundColor;
                GUI.backgroundColor = notice.type == NotificationType.Green ? Color.green : Color.red;
                GUILayout.Box(notice.text);
                GUI.backgroundColor = previousColor;
            }
        }
    }
}
