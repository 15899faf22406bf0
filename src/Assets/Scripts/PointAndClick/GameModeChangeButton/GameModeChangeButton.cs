/*
 * On a completed click, writes GameMode into PAC_InGame.myGameMode. Subclasses override only
 * GameMode, which defaults to CLICKER. InGameUIPage must be assigned before the click, which
 * InGameUIPage.aChange does.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using GarriVel;


namespace PointAndClick{
    public class GameModeChangeButton : BasicMouseEvents
    {
        public InGameUIPage InGameUIPage;
        private PAC_InGame PAC_InGame {
            get { return InGameUIPage.PAC_InGame; }
        }
        protected virtual PAC_InGame.GAMEMODE GameMode { 
            get {
                return PAC_InGame.GAMEMODE.CLICKER; 
            } 
        }

        public override void Click(PointerEventData eventData)
        {
            base.Click(eventData);

            PAC_InGame.myGameMode = GameMode;

            
        }
    }
}
