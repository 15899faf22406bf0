/*
 * Adds PAC_InGame.ClickGetMoney to the player's money at pointer down rather than on a completed
 * click, so a press that leaves before release still pays.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using GarriVel;

namespace PointAndClick{
    public class GetMoneyButton : BasicMouseEvents
    {
        public InGameUIPage InGameUIPage;
        private PAC_InGame PAC_InGame {
            get { return InGameUIPage.PAC_InGame; }
        }

        public override void OnPointerDown(PointerEventData eventData)
        {
            base.OnPointerDown(eventData);
            PAC_InGame.Player_NowMoney += PAC_InGame.ClickGetMoney;
        }
    }
}
