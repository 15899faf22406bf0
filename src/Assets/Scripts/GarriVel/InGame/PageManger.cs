/*
 * Manages one screen's pair of instances: a content Page cloned from Pre_InGamePage into
 * InGameContentsArea and a UI Page cloned from Pre_UI_Page into UIContentsArea. Becoming ACTIVATE,
 * which OnEnable does, destroys any previous pair, creates fresh clones, and registers and
 * activates them. DEACTIVATE destroys both and clears the references. GameManagerBasic's Edit flag
 * picks DestroyImmediate over Destroy.
 */
namespace GarriVel
{
    using UnityEngine;
    using UnityEngine.UI;
    /// <summary>
    /// 게임 페이지들을 총괄 페이지 전환(시스템적)을 담당한다.
    /// Bg, Contents, Btn UI 로 구성된다. 
    /// </summary>
    public class PageManger : Statemachine
    {
        /// <summary>
        /// Subclasses append their own folder to the prefab path.
        /// </summary>
        protected virtual string PreDirectoryPath { get { return GameManagerBasic.Get.PrefabPath; } }
        /// <summary>
        /// 세팅
        /// </summary>
        public Page Pre_UI_Page;
        /// <summary>
        /// Both prefab fields must be assigned, since aChange instantiates them unconditionally.
        /// </summary>
        public Page Pre_InGamePage;
        /// <summary>
        /// 게임컨텐츠
        /// </summary>
        public Page UI_Page;
        /// <summary>
        /// 배경
        /// </summary>
        public Page InGamePage;
        public virtual void E_Initialize(bool Edit = false)
        {

        }
        protected override void aChange()
        {
            base.aChange();
            //컨텐츠 삭제
            if (InGamePage)
            {
                // Removed from Child before destruction, so Process stops visiting it.
                Child.Remove(InGamePage);
                if (GameManagerBasic.Get.Edit)
                {
                    DestroyImmediate(InGamePage.gameObject);
                }
                else
                {
                    Destroy(InGamePage.gameObject);
                }
            }
            //컨텐츠 생성, 배치
            InGamePage = Instantiate(Pre_InGamePage);
            InGamePage.PageManger = this;
            InGamePage.transform.SetParent(GameManagerBasic.Get.InGameContentsArea);
            InGamePage.transform.localPosition = Vector3.zero;
            InGamePage.transform.localScale = Vector3.one;
            ChildAdd(InGamePage);
            //버튼 삭제
            if (UI_Page)
            {
                Child.Remove(UI_Page);
                if (GameManagerBasic.Get.Edit)
                {
                    DestroyImmediate(UI_Page.gameObject);
                }
                else
                {
                    Destroy(UI_Page.gameObject);
                }

            }
            //버튼 생성
            UI_Page = Instantiate(Pre_UI_Page);
            UI_Page.PageManger = this;
            UI_Page.transform.SetParent(GameManagerBasic.Get.UIContentsArea);
            // The UI page takes the size of the UI contents area.
            UI_Page.GetComponent<RectTransform>().sizeDelta = GameManagerBasic.Get.UIContentsArea.GetComponent<RectTransform>().sizeDelta;
            UI_Page.transform.localPosition = Vector3.zero;
            UI_Page.transform.localScale = Vector3.one;
            ChildAdd(UI_Page);
        }
        protected override void dChange()
        {
            base.dChange();
            if (InGamePage)
            {
                Child.Remove(InGamePage);
                if (GameManagerBasic.Get.Edit)
                {
                    DestroyImmediate(InGamePage.gameObject);
                }
                else
                {
                    Destroy(InGamePage.gameObject);
                }
                // Clearing the reference keeps a later activation from destroying the same object
                // twice.
                InGamePage = null;
            }
            if (UI_Page)
            {
                Child.Remove(UI_Page);
                if (GameManagerBasic.Get.Edit)
                {
                    DestroyImmediate(UI_Page.gameObject);
                }
                else
                {
                    Destroy(UI_Page.gameObject);
                }
                UI_Page = null;
            }
        }
        /// <summary>
        /// Registering a page also activates it, which runs that page's aChange.
        /// </summary>
        protected virtual void ChildAdd(Page page)
        {
            base.ChildAdd(page);
            page.MyState = STATE.ACTIVATE;
        }
        /// <summary>
        /// Enabling the GameObject activates the manager; GameManagerBasic.PageActivate relies on
        /// this.
        /// </summary>
        private void OnEnable()
        {
            MyState = STATE.ACTIVATE;
        }
        private void OnDisable()
        {
            MyState = STATE.DEACTIVATE;
        }
    }
}
