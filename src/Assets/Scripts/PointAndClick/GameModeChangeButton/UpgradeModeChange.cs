/*
 * Mode button whose completed click sets the game mode to UPGRADE through
 * GameModeChangeButton.Click.
 */
using UnityEngine;
using UnityEngine.EventSystems;


namespace PointAndClick
{
    public class UpgradeModeChange : GameModeChangeButton
    {
        protected override PAC_InGame.GAMEMODE GameMode
        {
            get
            {
                return PAC_InGame.GAMEMODE.UPGRADE;
            }
        }
    } 
}
