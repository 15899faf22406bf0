/*
 * Copies the player's money, special money, per-click income and automatic income from PAC_InGame
 * into four Text fields, but only when ViewDataRefresh is called. InGameUIPage must be set first,
 * as InGameUIPage.ViewDataRefresh does.
 */
using UnityEngine;
using UnityEngine.UI;


namespace PointAndClick{
    public class MoneyDataViewer :MonoBehaviour
    {
        public InGameUIPage InGameUIPage;
        PAC_InGame PAC_InGame {
            get {
                return InGameUIPage.PAC_InGame;
            }
        }

        public Text NowMoney;
        public Text NowSpecialMoney;

        public Text ClickMoney;
        public Text AutoGetMoney;

        public void ViewDataRefresh(){
            NowMoney.text = PAC_InGame.Player_NowMoney.ToString();
            NowSpecialMoney.text = PAC_InGame.Player_NowSpecialMoney.ToString();

            ClickMoney.text = PAC_InGame.ClickGetMoney.ToString();
            AutoGetMoney.text = PAC_InGame.AutoGetMoney.ToString();
        }
    }
}
