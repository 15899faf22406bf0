/*
 * The root state machine: it owns the intro, in-game and end page managers, the two cameras and
 * the play clock. E_Initialize rebuilds the page managers and makes sure the cameras, text manager
 * and content areas exist. Start activates the manager, which loads player data, registers pages
 * and cameras as children, and enables the page for MyGameState. Unity's Update, FixedUpdate and
 * LateUpdate feed Process, FProcess and LProcess down the child tree, and aProcess advances the
 * clock.
 */
namespace GarriVel
{
    using System.Collections.Generic;
    using UnityEngine;
    /// <summary>
    /// 게임의 기능들을 총괄하는 매니저
    /// 씬 이동등을 담당
    /// 데이터 (액티브 이펙트) 관리
    /// 이륙후 시간에 대한 처리
    /// </summary>
    public class GameManagerBasic : Statemachine
    {
        /// <summary>
        /// Set by Awake and E_Initialize; the last caller wins.
        /// </summary>
        public static GameManagerBasic Get;
        public PlayerData PlayerData;
        //달력
        public int PlayTimeD;
        //시간
        public int PlayTimeH;
        //분
        public int PlayTimeM;
        //초
        public float PlayTimeS;
        /// <summary>
        /// 인게임 팹이 나오는 공간
        /// </summary>
        public Transform InGameContentsArea;
        /// <summary>
        /// UI팹이 나오는 공간
        /// </summary>
        public Transform UIContentsArea;
        /// <summary>
        /// 게임 전체적인 상태 관리. 페이지 변경등을 관리한다.  페이지 변경시 Statemachine 상태를 변경시킨다.
        /// </summary>
        public IntroPage IntroPage;
        public InGamePage InGamePage;
        public EndPage EndPage;
        /// <summary>
        /// Each value enables exactly one of the three page managers and disables the other two.
        /// </summary>
        public enum GAMESTATE
        {
            /// <summary>
            /// 처음 시작시 state
            /// </summary>
            INTRO,
            /// <summary>
            /// 인게임 파트
            /// </summary>
            INGAME,
            GAMEEND,
        }
        /// <summary>
        /// 화면 보여주는 상태관리를 통해 aProcess? nProcess? Astate? Nstate?를 조정한다. 
        /// </summary>
        GAMESTATE _MyGameState;
        /// <summary>
        /// 화면 보여주는 상태관리를 통해 aProcess? nProcess? Astate? Nstate?를 조정한다. 
        /// </summary>
        public GAMESTATE MyGameState { get => _MyGameState; set => GameStateChange(value); }
        /// <summary>
        /// Carries seconds into minutes, minutes into hours and hours into days, at most once per
        /// unit per call. A 130 s delta from 0 leaves 70 s and 1 minute, and the next call finishes
        /// the carry.
        /// </summary>
        protected virtual void Timer(float delta)
        {
            PlayTimeS += delta;
            if (PlayTimeS >= 60)
            {
                PlayTimeS -= 60;
                PlayTimeM++;
            }
            if (PlayTimeM >= 60)
            {
                PlayTimeM -= 60;
                PlayTimeH++;
            }
            if (PlayTimeH >= 24)
            {
                PlayTimeH -= 24;
                PlayTimeD++;
            }
        }
        string PlayerDataDirectory
        {
            get
            {
                return Application.persistentDataPath + "/Save";
            }
        }
        /// <summary>
        /// 플레이어 데이터 가져오기
        /// </summary>
        public virtual void PlayerDataCall()
        {

        }
        /// <summary>
        /// 플레이어 데이터 저장하기
        /// </summary>
        public virtual void PlayerDataSave()
        {

        }
        /// <summary>
        /// Application.dataPath, the Assets folder when running in the editor. PrefabPath below
        /// builds on it.
        /// </summary>
        public string AssetPath
        {
            get
            {
                return Application.dataPath;
            }
        }
        public string PrefabPath
        {
            get
            {
                return AssetPath + "/Prefab";
            }
        }
        /// <summary>
        /// 배경, 게임에 필요한 카메라들 초기 세팅
        /// </summary>
        public void E_Initialize(bool Edit = false)
        {
            // Registers itself first, because the page and camera setups below reach this instance
            // through Get.
            Get = this;
            // Children are collected before any are destroyed, because DestroyImmediate removes a
            // child at once and would shift the indices of a live loop.
            List<GameObject> DestroyTarget = new List<GameObject>();
            for (int i = 0; i < transform.childCount; i++)
            {
                DestroyTarget.Add(transform.GetChild(i).gameObject);
            }
            for (int i = 0; i < DestroyTarget.Count; i++)
            {
                // Destroy cannot be used outside play mode, so edit-time setup destroys
                // immediately.
                if (Edit)
                {
                    DestroyImmediate(DestroyTarget[i]);
                }
                else
                {
                    Destroy(DestroyTarget[i]);
                }
            }
            GameObject createobject;
            // Each page manager gets a fresh GameObject under this manager.
            createobject = new GameObject("IntroManager");
            createobject.transform.SetParent(transform);
            IntroPage = createobject.AddComponent<IntroPage>();
            IntroPage.E_Initialize(Edit);
            createobject = new GameObject("InGameManager");
            createobject.transform.SetParent(transform);
            InGamePage = createobject.AddComponent<InGamePage>();
            InGamePage.E_Initialize(Edit);
            createobject = new GameObject("EndManager");
            createobject.transform.SetParent(transform);
            EndPage = createobject.AddComponent<EndPage>();
            EndPage.E_Initialize(Edit);
            // Reuses an InGameCamera already in the scene, otherwise creates one. It is then moved
            // under this manager.
            if (!FindObjectOfType<InGameCamera>())
            {
                createobject = new GameObject("InGameCameraManager");
                createobject.AddComponent<InGameCamera>();
            }
            // This call sets InGameCamera.Get, which the following lines use.
            FindObjectOfType<InGameCamera>().E_Initialize(Edit);
            InGameCamera.Get.SetScreenSize(Edit);
            InGameCamera.Get.transform.SetParent(transform);
            InGameCamera.Get.transform.localPosition = Vector3.zero;
            InGameCamera.Get.transform.localScale = Vector3.one;
            // If no area is assigned, one is created at the scene root.
            if (InGameContentsArea == null)
            {
                createobject = new GameObject("InGameContentsArea");
                InGameContentsArea = createobject.transform;
            }
            if (!FindObjectOfType<UI_Camera>())
            {
                createobject = new GameObject("UI_CameraManager");
                createobject.AddComponent<UI_Camera>();
            }
            // The UI camera must be set up before the UI contents area, which is parented to its
            // Canvas.
            FindObjectOfType<UI_Camera>().E_Initialize(Edit);
            UI_Camera.Get.SetScreenSize(Edit);
            UI_Camera.Get.transform.SetParent(transform);
            UI_Camera.Get.transform.localPosition = Vector3.zero;
            UI_Camera.Get.transform.localScale = Vector3.one;

            if (!FindObjectOfType<TextManager>())
            {
                createobject = new GameObject("TextManager");
                createobject.AddComponent<TextManager>();
            }
            FindObjectOfType<TextManager>().E_Initialize(Edit);
            // A new area is anchored top-left on the UI camera's canvas. PageManger later copies
            // its sizeDelta to each UI page.
            if (UIContentsArea == null)
            {
                createobject = new GameObject("UI_ContentsArea");
                createobject.AddComponent<RectTransform>();
                createobject.GetComponent<RectTransform>().anchorMin = new Vector2(0, 1);
                createobject.GetComponent<RectTransform>().anchorMax = new Vector2(0, 1);
                createobject.GetComponent<RectTransform>().pivot = new Vector2(.5f, .5f);
                createobject.transform.SetParent(UI_Camera.Get.Canvas.transform);
                createobject.transform.localPosition = Vector3.zero;
                createobject.transform.localScale = Vector3.one;
                UIContentsArea = createobject.transform;
            }
        }
        /// <summary>
        /// Appends the page without activating it. Pages activate through PageActivate enabling
        /// their GameObject.
        /// </summary>
        protected virtual void ChildAdd(PageManger page)
        {
            base.ChildAdd(page);
        }
        /// <summary>
        /// 게임매니저가 대응하는 페이지 켜고 끄기
        /// </summary>
        public bool Edit = true;
        /// <summary>
        /// 카메라와 캔버스 비율을 맞춤.
        /// </summary>
        public Vector2 GameScreenSet = new Vector2(16, 9);
        /// <summary>
        /// Player data loads before the pages are registered and shown, so pages can read it on
        /// activation. Pages and cameras become children so Process reaches them. Finally the
        /// stored game state is applied, since _GameStateChange skips that while inactive.
        /// </summary>
        protected override void aChange()
        {
            base.aChange();
            PlayerDataCall();
            ChildAdd(IntroPage);
            ChildAdd(InGamePage);
            ChildAdd(EndPage);
            ChildAdd(InGameCamera.Get);
            ChildAdd(UI_Camera.Get);
            _GameStateChange();
        }
        /// <summary>
        /// The clock runs only while this manager is ACTIVATE.
        /// </summary>
        protected override void aProcess(float delta)
        {
            base.aProcess(delta);
            Timer(delta);
        }
        /// <summary>
        /// Hides all pages and resets to INTRO. While deactivated, _GameStateChange does nothing,
        /// so the intro page appears on the next activation.
        /// </summary>
        protected override void dChange()
        {
            base.dChange();
            PageActivate(IntroPage, false);
            PageActivate(InGamePage, false);
            PageActivate(EndPage, false);
            MyGameState = GAMESTATE.INTRO;
        }
        /// <summary>
        /// A null page is ignored. In play mode, SetActive fires the page's OnEnable or OnDisable,
        /// which set its state. Those callbacks don't run outside play mode, so when Edit is set
        /// the state is assigned directly here.
        /// </summary>
        private void PageActivate(PageManger gamePage, bool activate)
        {
            if (gamePage == null) { return; }
            gamePage.gameObject.SetActive(activate);
            if (Edit)
            {
                if (activate)
                {
                    gamePage.MyState = STATE.ACTIVATE;
                }
                else
                {
                    gamePage.MyState = STATE.DEACTIVATE;
                }
            }
        }
        /// <summary>
        /// Re-assigning the current state is ignored.
        /// </summary>
        private void GameStateChange(GAMESTATE state)
        {
            if (state == MyGameState) { return; }
            _MyGameState = state;
            _GameStateChange();
        }
        /// <summary>
        /// Acts only while ACTIVATE. The other two pages are disabled before the target is enabled.
        /// </summary>
        private void _GameStateChange()
        {
            if (MyState == STATE.ACTIVATE)
            {
                switch (MyGameState)
                {
                    case GAMESTATE.INTRO:
                        PageActivate(InGamePage, false);
                        PageActivate(EndPage, false);
                        PageActivate(IntroPage, true);
                        break;
                    case GAMESTATE.INGAME:
                        PageActivate(IntroPage, false);
                        PageActivate(EndPage, false);
                        PageActivate(InGamePage, true);
                        break;
                    case GAMESTATE.GAMEEND:
                        PageActivate(IntroPage, false);
                        PageActivate(InGamePage, false);
                        PageActivate(EndPage, true);
                        break;
                }
            }
        }
        /// <summary>
        /// A single root call per frame drives the whole state tree.
        /// </summary>
        private void Update()
        {
            Process(Time.deltaTime);
        }
        private void FixedUpdate()
        {
            FProcess(Time.deltaTime);
        }
        private void LateUpdate()
        {
            LProcess(Time.deltaTime);
        }
        /// <summary>
        /// Clearing Edit in play mode makes page managers use Destroy instead of DestroyImmediate.
        /// </summary>
        private void Awake()
        {
            Get = this;
            Edit = false;
        }
        /// <summary>
        /// Runs after every Awake, so the static Get references are set before aChange uses them.
        /// </summary>
        private void Start()
        {
            MyState = STATE.ACTIVATE;
        }
    }
}
