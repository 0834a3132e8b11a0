/*
 * Contract for notification panels: name, visibility, lifecycle, escape-key and network-message
 * hooks.
 */
using UnityEngine;

public interface INotificationBase {
    string NotificationName { get; }
    void OnEscapeKeyBack();
    void OnInit();
    void OnReset();
    bool IsShow { get; }
    void OnShow();
    void OnHide();
    void OnDelete();
    void OnNetMessage();
}
