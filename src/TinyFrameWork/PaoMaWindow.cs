/*
 * Plays queued text messages one at a time. ShowWindow takes the type "2" entries from the context
 * list, skipping any newsId seen before. playPaoMa shows each entry for its showtime through
 * DelayController and hides the window once the queue is empty. isPlaying keeps a single chain
 * running.
 */
using System;
using System.Collections.Generic;
using TinyFrameWork;
using UnityEngine;
using LitJson;

namespace TinyFrameWork
{
    public class PaoMaWindow : UIBaseWindow
    {
        private PrefabCreator psdUI = null;
        private PaoMaView psdView = null;

        /// <summary>
        /// msgList holds pending messages; historyMSGList holds newsIds already queued, to skip
        /// repeats.
        /// </summary>
        List<JsonData> msgList = new List<JsonData>();
        List<string> historyMSGList = new List<string>();

        /// <summary>
        /// lastShowTime is the Time.time of the previous show and is used only for the interval
        /// log; isPlaying is true while a delay chain is pending.
        /// </summary>
        float lastShowTime = 0;
        bool isPlaying = false;

        protected override void SetWindowId()
        {
            ID = WindowID.WindowID_PPocket_PaoMa;
        }

        public override void InitWindowOnAwake()
        {
            base.InitWindowOnAwake();
            windowData.windowType = UIWindowType.Fixed;
            InitWindowCoreData();

            psdUI = GameUtility.FindDeepChild<PrefabCreator>(this.gameObject, "PSD");
            psdUI.PrefabPath = "UI/PSD/PaoMa.psd";
            psdUI.OnPrefabCreated = OnPSDUICreated;
        }

        private void OnPSDUICreated()
        {
            psdView = psdUI.gameObject.AddComponent<PaoMaView>();
        }

        public override void ShowWindow(BaseWindowContextData contextData)
        {
            base.ShowWindow(contextData);

            WindowContextData_PaoMa paoMaData = contextData as WindowContextData_PaoMa;

            // The newsId is added to history when it is queued, so one queued or showing is not
            // queued again.
            for (int i = 0; i < paoMaData.msgList.Count; i++)
            {
                // historyMSGList is never emptied here, so a newsId plays at most once for this
                // window's lifetime.
                if (paoMaData.msgList[i]["type"].ToString() == "2" && !historyMSGList.Contains(paoMaData.msgList[i]["newsId"].ToString()))
                {
                    historyMSGList.Add(paoMaData.msgList[i]["newsId"].ToString());
                    msgList.Add(paoMaData.msgList[i]);
                }
            }

            // One delay chain plays the queue; a ShowWindow while it runs only adds to the queue.
            if (!isPlaying) playPaoMa();
        }

        /// <summary>
        /// Shows and removes the head of the queue, then schedules itself on Engine's GameObject
        /// after that message's showtime. With the queue empty, it clears isPlaying and hides the
        /// window, which ends the chain.
        /// </summary>
        private void playPaoMa()
        {
            JsonData msgData = null;

            if (msgList.Count > 0)
            {
                msgData = msgList[0];
                psdView.txtContent.text = msgData["content"].ToString();
                msgList.RemoveAt(0);
                isPlaying = true;

                // When logging is on, logs the seconds since the previous message was shown.
                if (lastShowTime > 0 && GameUtil.IsShowLog)
                    GameUtil.LogError(Time.time - lastShowTime);

                lastShowTime = Time.time;
            }
            else
            {
                isPlaying = false;
                UICenterMasterManager.Instance.HideWindow(WindowID.WindowID_PPocket_PaoMa);
                return;
            }

            // showtime must parse as an integer; it is passed straight to DelayController.Delay.
            int showTIme = 0;
            
            if(msgData != null)  
                showTIme = int.Parse(msgData["showtime"].ToString());

            DelayController.Delay(Engine.Instance.gameObject, (obj) =>
                       {
                           playPaoMa();
                       }, showTIme);

        }


    }
}
