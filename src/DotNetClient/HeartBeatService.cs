/*
 * A Unity component that, while started, counts frame time down and invokes OnSendHeartBeat
 * whenever the countdown reaches zero, then reloads the countdown from the interval. Awake
 * captures the single static instance, StartHeartBeatService sets the period and starts it, and
 * Start and Stop only toggle the running flag.
 */
using System;
using UnityEngine;

namespace DotNetClient
{
    public class HeartBeatService : MonoBehaviour
    {
        private bool isStarted;
        private float countdown;
        private float interval;

        public System.Action OnSendHeartBeat;

        private static HeartBeatService sInstance;
        public static HeartBeatService Instance
        {
            get
            {
                if (sInstance == null)
                {
                    Debug.LogError("sInstance not be assigned");
                }
                return sInstance;
            }
        }


        private void Awake()
        {
            sInstance = this;
        }

        /// <summary>
        /// timeInterval seconds to call function once
        /// </summary>
        public void StartHeartBeatService(float timeInterval)
        {
            this.interval = timeInterval;
            this.isStarted = true;
        }

        void Update()
        {
            if (isStarted)
            {
                countdown -= Time.deltaTime;
                if (countdown <= 0)
                {
                    if (null != OnSendHeartBeat)
                    {
                        OnSendHeartBeat();
                    }
                    countdown = interval;
                }
            }
        }

        /// <summary>
        /// Unity also calls this public Start once before the first Update, so the service runs
        /// even before StartHeartBeatService; while interval is still 0 the callback fires every
        /// frame.
        /// </summary>
        public void Start()
        {
            isStarted = true;
        }

        public void Stop()
        {
            isStarted = false;
        }

    }
}
