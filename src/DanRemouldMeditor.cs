/*
 * Relays events between the view and the context: view events are re-dispatched as command events,
 * and two command events call view refresh methods.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
public class DanRemouldMeditor :EventMediator
{
    [Inject]
    public DanRemouldView view {get;set;}

        public DanRemouldMeditor()
        {

        }



        public override void OnRegister()
        {
            UpdateListeners(true);
        }



        public override void OnRemove()
        {
            UpdateListeners(false);
        }

        /// <summary>
        /// true adds and false removes the same four listeners, so OnRegister and OnRemove stay
        /// symmetric.
        /// </summary>
        private void UpdateListeners(bool value)
        {
            view.dispatcher.UpdateListener(value, DanRemouldViewEvent.PlayGame, OnPlayGame);
            view.dispatcher.UpdateListener(value, DanRemouldViewEvent.GameOnlineNumberReq, OnGameOnlineNumberReq);

            // These use the mediator's own context-wide dispatcher, not the view's.
            dispatcher.UpdateListener(value, DanRemouldCommandEvent.OnGetPersonInfo, OnGetPersonInfo);
            dispatcher.UpdateListener(value, DanRemouldCommandEvent.GameOnlineNumberRsp, OnGameOnlineNumberRsp);
        }

        private void OnPlayGame(IEvent evt)
        {
            // Passes the view's payload on as the PlayGame command's data; the request event
            // carries none.
            dispatcher.Dispatch(DanRemouldCommandEvent.PlayGame, evt.data);
        }
        private void OnGameOnlineNumberReq(IEvent evt)
        {
            dispatcher.Dispatch(DanRemouldCommandEvent.GameOnlineNumberReq);
        }

        private void OnGetPersonInfo()
        {
            view.SelfDanInfo();
        }
        private void OnGameOnlineNumberRsp()
        {
            view.ShowGameOnlineNumber();
        }
        

}
