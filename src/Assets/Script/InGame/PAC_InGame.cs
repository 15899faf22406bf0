/*
 * Runs a click-to-earn game scene. PAC_InGame keeps the per-click and per-minute income. Its money
 * properties write through to the save data held by the manager and refresh the UI on every
 * change, and its game mode picks the UI layout. PointAndClickGameManager turns four upgrade
 * tables (object types 0 to 3) into a level array per type in the save data, plus a lookup keyed
 * by object type and then object index. PlayerDataRefresh sums the upgrade data at each stored
 * level into income. PlayerDataCall must run ObjectUpgradeSet before any refresh or upgrade,
 * because both index into that lookup and those arrays.
 */
namespace PointAndClick
{
	using System.Collections.Generic;
	using GarriVel;
	using UnityEngine;
	using UnityEngine.UI;

	public class PAC_InGame : GarriVel.InGamePage
	{
		/// <summary>
		/// Each mode has its own layout routine, chosen in _GameModeChange.
		/// </summary>
		public enum GAMEMODE
		{
			CLICKER,
			UPGRADE,
			SET,
			SETTING,
			OPTION,
		}
		#region SetObject
		public SetObjectGroup Plants;
		public SetObjectGroup Animal;
		public SetObjectGroup Decoration;
		public SetObjectGroup Terrain;
		#endregion
		#region Money
		/// <summary>
		/// Starts at 1, but PlayerDataRefresh overwrites it with the summed AddEa of all current
		/// upgrade levels.
		/// </summary>
		public float ClickGetMoney = 1;
		/// <summary>
		/// Added to the player's money once per in-game minute by the manager's Timer;
		/// PlayerDataRefresh overwrites it with the summed AutoAdd.
		/// </summary>
		public float AutoGetMoney;
		#endregion
		/// <summary>
		/// Casts the UI page that PageManger instantiates, so the UI prefab must carry an
		/// InGameUIPage or the cast throws.
		/// </summary>
		public InGameUIPage InGameUIPage { get => (InGameUIPage)UI_Page; }
		#region Data
		/// <summary>
		/// The value lives in the save data, so a compound assignment such as += reads it and
		/// writes it back, then redraws the UI once.
		/// </summary>
		public float Player_NowMoney
		{
			get => PointAndClickGameManager.Get.PlayerSaveData.Player_Money;
			set
			{
				PointAndClickGameManager.Get.PlayerSaveData.Player_Money = value;
				InGameUIPage.ViewDataRefresh();
			}
		}
		public float Player_NowSpecialMoney
		{
			get => PointAndClickGameManager.Get.PlayerSaveData.Player_SpecialMoney;
			set
			{
				PointAndClickGameManager.Get.PlayerSaveData.Player_SpecialMoney = value;
				InGameUIPage.ViewDataRefresh();
			}
		}
		#endregion
		#region GameMode
		GAMEMODE _myGameMode;
		/// <summary>
		/// Assigning a mode equal to the current one does nothing, so the layout is not reapplied.
		/// </summary>
		public GAMEMODE myGameMode { get => _myGameMode; set => GameModeChange(value); }
		void GameModeChange(GAMEMODE mode)
		{
			if (mode == myGameMode) { return; }
			_myGameMode = mode;
			_GameModeChange();
		}
		void _GameModeChange()
		{
			switch (myGameMode)
			{
				case GAMEMODE.CLICKER:
					ClickerMode();
					break;
				case GAMEMODE.UPGRADE:
					UpGradeMode();
					break;
				case GAMEMODE.SET:
					SetMode();
					break;
				case GAMEMODE.SETTING:
					SettingMode();
					break;
				case GAMEMODE.OPTION:
					OptionMode();
					break;
			}
		}
		/// <summary>
		/// Puts the layout back at its origin and makes the clicker-mode button invisible and
		/// unclickable.
		/// </summary>
		public void ClickerMode()
		{
			InGameUIPage.UI_Layout.anchoredPosition = Vector2.zero;
			InGameUIPage.ClickerModeButton.CanvasGroup.alpha = 0;
			InGameUIPage.ClickerModeButton.CanvasGroup.blocksRaycasts = false;
		}
		/// <summary>
		/// Moves the layout up by the down menu's height to bring that menu into view. The
		/// clicker-mode button stays at alpha 0 but blocks raycasts, so it still catches clicks.
		/// </summary>
		void UpGradeMode()
		{
			InGameUIPage.UI_Layout.anchoredPosition = new Vector2(0, InGameUIPage.DownMenu.sizeDelta.y);
			InGameUIPage.ClickerModeButton.CanvasGroup.alpha = 0;
			InGameUIPage.ClickerModeButton.CanvasGroup.blocksRaycasts = true;
			InGameUIPage.DownMenuActivate(myGameMode);
		}
		/// <summary>
		/// Same layout as upgrade mode; DownMenuActivate receives SET instead of UPGRADE.
		/// </summary>
		void SetMode()
		{
			InGameUIPage.UI_Layout.anchoredPosition = new Vector2(0, InGameUIPage.DownMenu.sizeDelta.y);
			InGameUIPage.ClickerModeButton.CanvasGroup.alpha = 0;
			InGameUIPage.ClickerModeButton.CanvasGroup.blocksRaycasts = true;
			InGameUIPage.DownMenuActivate(myGameMode);
		}
		SetObject _SetObject;
		/// <summary>
		/// Clearing the object while in SETTING returns to SET, and assigning one while in SET
		/// moves to SETTING. Any other mode is left unchanged. A non-null object is always moved
		/// into SettingField at its origin with unit scale and linked back to this scene.
		/// </summary>
		public SetObject SetObject
		{
			get => _SetObject; set
			{
				_SetObject = value;
				if (_SetObject == null)
				{
					if (myGameMode == GAMEMODE.SETTING)
					{
						myGameMode = GAMEMODE.SET;
					}

				}
				else
				{
					if (myGameMode == GAMEMODE.SET)
					{
						myGameMode = GAMEMODE.SETTING;
					}
					SetObject.transform.SetParent(InGameUIPage.SettingField);
					SetObject.transform.localPosition = Vector3.zero;
					SetObject.transform.localScale = Vector3.one;
					SetObject.PAC_InGame = this;
				}
			}
		}
		/// <summary>
		/// Same layout as clicker mode: menu lowered, clicker-mode button hidden and unclickable.
		/// </summary>
		void SettingMode()
		{
			InGameUIPage.UI_Layout.anchoredPosition = Vector2.zero;
			InGameUIPage.ClickerModeButton.CanvasGroup.alpha = 0;
			InGameUIPage.ClickerModeButton.CanvasGroup.blocksRaycasts = false;
		}
		void OptionMode()
		{

		}
		#endregion
		#region Map 
		public List<MapGrid> GridGroup;
		#endregion
	}

	public class PointAndClickGameManager : GameManagerBasic
	{
		/// <summary>
		/// Hides the base Get with a cast, so it only works when the registered manager is this
		/// subclass.
		/// </summary>
		new public static PointAndClickGameManager Get { get => (PointAndClickGameManager)GameManagerBasic.Get; }
		public PAC_InGame PAC_InGame { get => (PAC_InGame)InGamePage; }
		public PlayerSaveData PlayerSaveData;
		/// <summary>
		/// Returns a reference to the save-data field itself, so callers can replace the whole
		/// array (ObjectUpgradeSet) or bump one level in place (Upgrade). Any type outside 0 to 3
		/// falls back to the plant array.
		/// </summary>
		public ref int[] GetPlayerUpgradeList(int objectType)
		{
			switch (objectType)
			{
				case 0:
					return ref PlayerSaveData.PlantObjectUpgrade;
				case 1:
					return ref PlayerSaveData.AnimalObjectUpgrade;
				case 2:
					return ref PlayerSaveData.DecorationObjectUpgrade;
				case 3:
					return ref PlayerSaveData.TerrainObjectUpgrade;
			}
			return ref PlayerSaveData.PlantObjectUpgrade;
		}
		/// <summary>
		/// Keyed by ObjectData.ObjectType, then ObjectData.ObjectIndex. Created empty by
		/// ObjectUpgradeSet.
		/// </summary>
		public Dictionary<int, Dictionary<int, UpgradeLine>> TotalUpgradeTable;
		public GameBasicData GameBasicData;
		/// <summary>
		/// Only adds keys that are missing, so repeated calls from PlayerDataRefresh add nothing
		/// new. When two lines share a type and index, the first one read wins.
		/// </summary>
		public void TotalUpgradeTableInitialize()
		{
			for (int a = 0; a < 4; a++)
			{
				if (GetUpgradeTable(a) != null)
				{
					for (int b = 0; b < GetUpgradeTable(a).upgradeLines.Count; b++)
					{
						UpgradeLine line = GetUpgradeTable(a).upgradeLines[b];
						if (!TotalUpgradeTable.ContainsKey(line.ObjectData.ObjectType))
						{
							TotalUpgradeTable.Add(line.ObjectData.ObjectType, new Dictionary<int, UpgradeLine>());
						}
						if (!TotalUpgradeTable[line.ObjectData.ObjectType].ContainsKey(line.ObjectData.ObjectIndex))
						{
							TotalUpgradeTable[line.ObjectData.ObjectType].Add(line.ObjectData.ObjectIndex, line);
						}
					}
				}
			}
		}
		/// <summary>
		/// Each level array entry z of type i is looked up as TotalUpgradeTable[i][z], so every
		/// type needs consecutive indices from 0. Example: plant levels [0, 2], where index 0 has
		/// AddEa 1 at level 0 and index 1 has AddEa 3 at level 2, give ClickGetMoney 4.
		/// </summary>
		public void PlayerDataRefresh()
		{
			TotalUpgradeTableInitialize();
			int ClickEa = 0;
			float AutoEa = 0;
			float AutoSpeedEa = 0;
			for (int i = 0; i < 4; i++)
			{
				int[] upgradeList = GetPlayerUpgradeList(i);
				for (int z = 0; z < upgradeList.Length; z++)
				{
					UpgradeData data = TotalUpgradeTable[i][z].upgradeDatas[GetPlayerUpgradeList(i)[z]];
					ClickEa += data.AddEa;
					AutoEa += data.AutoAdd;
					AutoSpeedEa += data.AutoAddSpeed;
				}
			}
			PAC_InGame.ClickGetMoney = ClickEa;
			PAC_InGame.AutoGetMoney = AutoEa;
			PAC_InGame.InGameUIPage.ViewDataRefresh();
		}
		/// <summary>
		/// The next level exists only when upgradeDatas has more than NowLv + 1 entries. With 3
		/// entries, level 1 can rise to 2, but level 2 cannot rise further. The cost is taken
		/// straight from the save data, and the refresh at the end redraws the UI whether or not
		/// the upgrade succeeded.
		/// </summary>
		public bool Upgrade(int objecttype, int objectIndex)
		{
			bool Success = false;
			int NowLv = GetPlayerUpgradeList(objecttype)[objectIndex];
			UpgradeLine line = TotalUpgradeTable[objecttype][objectIndex];
			// 다음 업글 있는지 체크
			if (line.upgradeDatas.Count > NowLv + 1)
			{
				// 업글 내용
				UpgradeData Upgrade = line.upgradeDatas[NowLv + 1];
				// 업글 가능한지
				if (Upgrade != null && Upgrade.Cost <= PlayerSaveData.Player_Money)
				{
					//비용처리
					PlayerSaveData.Player_Money -= Upgrade.Cost;
					//업글
					GetPlayerUpgradeList(objecttype)[objectIndex]++;
					Success = true;
				}
			}
			PlayerDataRefresh();
			return Success;
		}
		/// <summary>
		/// Any type outside 0 to 3 gets null, which the callers treat as "no table".
		/// </summary>
		public UpgradeTable GetUpgradeTable(int objectType)
		{
			switch (objectType)
			{
				case 0:
					return GameBasicData.PlantUpGrade;
				case 1:
					return GameBasicData.AnimalUpGrade;
				case 2:
					return GameBasicData.DecorationUpGrade;
				case 3:
					return GameBasicData.TerrainUpGrade;
			}
			return null;
		}
		/// <summary>
		/// Rebuilds the lookup and resizes every level array to its table's line count, all at
		/// level 0, so any levels already stored are discarded.
		/// </summary>
		void ObjectUpgradeSet()
		{
			TotalUpgradeTable = new Dictionary<int, Dictionary<int, UpgradeLine>>();
			for (int a = 0; a < 4; a++)
			{
				ObjectUpgradeSet(ref GetPlayerUpgradeList(a), GetUpgradeTable(a));
			}
			TotalUpgradeTableInitialize();
		}
		/// <summary>
		/// A missing table or line list gives an empty array, so the refresh loop skips that type.
		/// </summary>
		void ObjectUpgradeSet(ref int[] playerData, UpgradeTable upgradeTable)
		{
			if (upgradeTable == null)
			{
				playerData = new int[0];
				return;
			}
			if (upgradeTable.upgradeLines == null)
			{
				playerData = new int[0];
				return;
			}
			playerData = new int[upgradeTable.upgradeLines.Count];
		}
		/// <summary>
		/// Base loading runs first, then the upgrade state is set up. GameManagerBasic.aChange
		/// calls this before any page is shown.
		/// </summary>
		public override void PlayerDataCall()
		{
			base.PlayerDataCall();
			ObjectUpgradeSet();
		}
		protected override void aChange()
		{
			base.aChange();
		}
		public static void SaveDataGet()
		{

		}
		public static void SaveDataSet()
		{

		}
		/// <summary>
		/// Reads the minute before the base clock advances, so any minute change in this tick pays
		/// AutoGetMoney once. The 59 to 0 wrap counts too. Example: 59.9 s plus 0.2 s moves the
		/// minute on and pays once.
		/// </summary>
		protected override void Timer(float delta)
		{
			int minute = PlayTimeM;
			base.Timer(delta);
			if (minute!=PlayTimeM)
			{
				PAC_InGame.Player_NowMoney += PAC_InGame.AutoGetMoney;
			}
		}
	}
}
