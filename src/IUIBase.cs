/*
 * Contract for UI panels, with the same members as INotificationBase except the name property.
 */
using UnityEngine;

public interface IUIBase {
    string UIName { get; }

    void OnInit();
    void OnReset();

    bool IsShow { get; }

    void OnShow();
    void OnHide();
    void OnDelete();
    void OnEscapeKeyBack();
    void OnNetMessage();
}
