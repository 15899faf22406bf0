/*
 * The in-game UI page, which reaches the game through its PageManger cast to PAC_InGame. When
 * activated, it wires its buttons and money viewer back to itself. For SET or UPGRADE it opens a
 * bottom menu by cloning a prefab into DownMenuContents. Only one of the two menus is kept at a
 * time, because opening one deactivates and drops the other.
 */
using GarriVel;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace PointAndClick
{
    public class InGameUIPage : GarriVel.Page {

        /// <summary>
        /// SetObject indexes this list by GridGroupID, so each group's ID must match its position
        /// here.
        /// </summary>
        public List<MapGridGroup> GridGroups = new List<MapGridGroup>();


        public MoneyDataViewer MoneyDataViewer;

        public PAC_InGame PAC_InGame {
            // The page's manager must be a PAC_InGame, or this cast throws.
            get { return (PAC_InGame)PageManger; }
        }

        /// <summary>
        /// 변경할 모드
        /// </summary>
        public PAC_InGame.GAMEMODE myGameMode {
            get { return PAC_InGame.myGameMode; }
            set { PAC_InGame.myGameMode = value; }
        }

        public RectTransform UI_Layout;

        public RectTransform DownMenu;
        public Transform SetField;
        public Transform SettingField;
        public GetMoneyButton GetMoney;
        public ClickerModeButton ClickerModeButton;
        public GameModeChangeButton SetMenuButton;
        public GameModeChangeButton UpGradeMenuButton;

        public Transform DownMenuContents;

        /// <summary>
        /// Prefabs cloned by DownMenuActivate; the two private fields below hold the current
        /// clones.
        /// </summary>
        public DownMenu PreSetMenu;
        public DownMenu PreUpgradeMenu;
        private DownMenu SetMenu;
        private DownMenu UpgradeMenu;

        /// <summary>
        /// 하단 메뉴 활성화
        /// </summary>
        public void DownMenuActivate(PAC_InGame.GAMEMODE mode) {
            GameObject _makeMenu_ = null;

            // Modes other than UPGRADE and SET leave _makeMenu_ null, so no menu opens.
            switch (mode) {
                case PAC_InGame.GAMEMODE.UPGRADE:
                    if (SetMenu)
                    {
                        SetMenu.MyState=STATE.DEACTIVATE;

                        SetMenu = null;
                    }

                    // An existing menu that is in any state other than ACTIVATE is replaced by a
                    // fresh clone.
                    if (UpgradeMenu)
                        if (UpgradeMenu.MyState == STATE.ACTIVATE)
                        {
                            return;
                        }

                    _makeMenu_=Instantiate(PreUpgradeMenu.gameObject);
                    UpgradeMenu = _makeMenu_.GetComponent<DownMenu>();
                    break;
                case PAC_InGame.GAMEMODE.SET:
                    if (UpgradeMenu)
                    {
                        UpgradeMenu.MyState = STATE.DEACTIVATE;
                        UpgradeMenu = null;
                    }

                    if (SetMenu)
                        if (SetMenu.MyState == STATE.ACTIVATE)
                        {
                            return;
                        }
                    _makeMenu_ = Instantiate(PreSetMenu.gameObject);
                    SetMenu = _makeMenu_.GetComponent<DownMenu>();
                    break;
            }
          
            if(_makeMenu_ != null)
            {
                // InGameUIPage is assigned before the state change because DownMenu.Initialize and
                // its group properties read through it.
                _makeMenu_.GetComponent<DownMenu>().InGameUIPage = this;
                _makeMenu_.transform.SetParent(DownMenuContents);
                _makeMenu_.transform.localPosition = Vector3.zero;
                _makeMenu_.transform.localScale = Vector3.one;

                RectTransform _rect_ = _makeMenu_.GetComponent<RectTransform>();
                // Anchors from 0 to 1 with a zero sizeDelta stretch the menu to fill
                // DownMenuContents.
                _rect_.anchorMin = new Vector2(0, 0);
                _rect_.anchorMax = new Vector2(1, 1);
                _rect_.pivot = new Vector2(0.5f, 0.5f);
                _rect_.sizeDelta = Vector2.zero;

                _makeMenu_.GetComponent<DownMenu>().MyState = STATE.ACTIVATE;
            }
        }


        public void ViewDataRefresh() {
            if (MoneyDataViewer) {
                MoneyDataViewer.InGameUIPage = this;
                MoneyDataViewer.ViewDataRefresh();
            }
        }

        /// <summary>
        /// Assigns this page to each button that is set so their PAC_InGame lookups resolve, then
        /// refreshes the money view and calls PAC_InGame.ClickerMode.
        /// </summary>
        protected override void aChange()
        {
            base.aChange();

            if (GetMoney){
                GetMoney.InGameUIPage = this;
            }

            if (ClickerModeButton)
            {
                ClickerModeButton.InGameUIPage = this;
            }

            if (UpGradeMenuButton)
            {
                UpGradeMenuButton.InGameUIPage = this;
            }

            if (SetMenuButton)
            {
                SetMenuButton.InGameUIPage = this;
            }

            ViewDataRefresh();

            PAC_InGame.ClickerMode();
        }
    }
}
