/*
 * A menu slot. Initialize writes Contents into DynamicText, shows a copy of the SetObject prefab
 * under ObjectThumbnail, and links SlotButton so that its click calls Activate. Activate is empty
 * here and is overridden by subclasses.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using GarriVel;

namespace PointAndClick{
    public class SlotBasic : Statemachine
    {
        public DownMenu downMenu;

        public SlotButton SlotButton;

        public ObjectData ObjectData;

        /// <summary>
        /// 프리팹
        /// </summary>
        public SetObject SetObject;

        public List<string> Contents=new List<string>();

        public List<Text> DynamicText = new List<Text>();

        public Transform ObjectThumbnail;

        protected InGameUIPage InGameUIPage {
            get {
                return downMenu.InGameUIPage;
            }
        }

        protected PAC_InGame PAC_InGame {
            get {
                return downMenu.InGameUIPage.PAC_InGame;
            }
        }

        public virtual void Initialize() {
      
            // Strings and Texts are paired by index, and extras are dropped; for example, three
            // strings with two Texts show only the first two.
            for (int i = 0; i < Contents.Count; i++){

                if (DynamicText.Count>i){
                    DynamicText[i].text = Contents[i];
                }
                
            }

            if (ObjectThumbnail && SetObject)
            {
                GameObject _object_ = Instantiate(SetObject.gameObject);
                _object_.transform.SetParent(ObjectThumbnail);
                _object_.transform.localScale = Vector3.one;
                _object_.transform.localPosition = Vector3.zero;
            }

            // SlotButton must be assigned, or this line throws.
            SlotButton.SlotBasic = this;
        }

        public virtual void Activate() {
            
        }
    }
}
