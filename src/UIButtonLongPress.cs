/*
 * Raises long-press events while a button is held. onLongPress repeats while the button is held
 * and enabled, each time the held time passes LongTimeInterval. The two reporting lists fire once
 * per press after the same interval, whether or not the button is enabled.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(UIButton))]
public class UIButtonLongPress : MonoBehaviour
{
    bool pressed = false;
    bool reportingPressed = false;
    float startPressTime = 0;
    float reportingPressedTime = 0;
    UIButton button;
    public float LongTimeInterval = 1f;
    public List<EventDelegate> onLongPress = new List<EventDelegate>();
    public List<EventDelegate> onLongPressBackwardReporting = new List<EventDelegate>();
    public List<EventDelegate> onLongPressForwardReporting = new List<EventDelegate>();

    // Use this for initialization
    void Start()
    {
        button = GetComponent<UIButton>();
    }

    void OnPress(bool isPressed)
    {
        // Each press or release resets both timers, and a release before the interval cancels the
        // one-time reporting.
        pressed = isPressed;
        startPressTime = 0;
        reportingPressedTime = 0;
        if (isPressed)
        {
            this.reportingPressed = true;
        }
        else
        {
            reportingPressed = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (pressed && button.isEnabled)
        {
            startPressTime += Time.deltaTime;
            // The timer restarts at zero after each firing, so with the default 1 s interval a 3.5
            // s hold fires onLongPress about three times.
            if (startPressTime > LongTimeInterval)
            {
                EventDelegate.Execute(onLongPress);
                startPressTime = 0;
            }
        }

        if (reportingPressed)
        {
            reportingPressedTime += Time.deltaTime;
            if (reportingPressedTime > LongTimeInterval)
            {
                EventDelegate.Execute(onLongPressBackwardReporting);
                EventDelegate.Execute(onLongPressForwardReporting);
                reportingPressed = false;
                reportingPressedTime = 0;
            }
        }
    }
}
