/*
 * Mode button whose click sets the mode to CLICKER. It also exposes a CanvasGroup, adding one to
 * the object on first access if none exists.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace PointAndClick{
    public class ClickerModeButton:GameModeChangeButton{
        public CanvasGroup CanvasGroup{
            get{
                if(!GetComponent<CanvasGroup>()){
                    gameObject.AddComponent<CanvasGroup>();

                }return GetComponent<CanvasGroup>();
            }
        }

        protected override PAC_InGame.GAMEMODE GameMode
        {
            get
            {
                return PAC_InGame.GAMEMODE.CLICKER;
            } 
        }
    }
}
