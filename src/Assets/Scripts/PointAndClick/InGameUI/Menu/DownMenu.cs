/*
 * Bottom-menu state machine. On activation it clears ContentsArea and fills it with one clone of
 * TemplateSlot per prefab in the current object group. On deactivation it destroys its own object.
 * Subclasses choose each slot's texts through SlotTextSet.
 */
using UnityEngine;
using System.Collections.Generic;
using GarriVel;

namespace PointAndClick
{
    public class DownMenu : Statemachine {
        public InGameUIPage InGameUIPage;

        public Transform ContentsArea;

        public SlotBasic TemplateSlot;

        protected SetObjectGroup Plants {
            get { return InGameUIPage.PAC_InGame.Plants; }
        }
        protected SetObjectGroup Animal
        {
            get { return InGameUIPage.PAC_InGame.Animal; }
        }
        protected SetObjectGroup Decoration
        {
            get { return InGameUIPage.PAC_InGame.Decoration; }
        }
        protected SetObjectGroup Terrain
        {
            get { return InGameUIPage.PAC_InGame.Terrain; }
        }

        /// <summary>
        /// Values 0 to 3 select Plants, Animal, Decoration and Terrain. Nothing here assigns it, so
        /// it stays 0. Any other value yields a null group, and SlotCount then throws.
        /// </summary>
        protected int NowObjectGroupIndex;

        protected SetObjectGroup NowObjectGroup {
            get {
                switch (NowObjectGroupIndex)
                {
                    case 0:
                        return Plants;
                    case 1:
                        return Animal;
                    case 2:
                        return Decoration;
                    case 3:
                        return Terrain;
                    default:
                        return null;
                }
            }
        }

        protected virtual int SlotCount { get { return NowObjectGroup.Objects.Count; }}

        protected virtual void Initialize() {

            // Children are collected first and destroyed afterwards. Destroy removes them only at
            // the end of the frame, so the old slots still exist while the new ones are added.
            List<GameObject> _thisIsDestroy_ = new List<GameObject>();
            for (int i = 0; i < ContentsArea.childCount; i++){
                _thisIsDestroy_.Add(ContentsArea.GetChild(i).gameObject);
            }
            for (int i = 0; i < _thisIsDestroy_.Count; i++)
            {
                Destroy(_thisIsDestroy_[i]);
            }

            for (int i=0;i<SlotCount;i++){
                
                GameObject _object_ = Instantiate(TemplateSlot.gameObject);
                _object_.transform.SetParent(ContentsArea);
                _object_.transform.localScale = Vector3.one;
                _object_.transform.localPosition = Vector3.zero;
                // Each clone is activated explicitly, whatever the template's own active state is.
                _object_.SetActive(true);

                _object_.GetComponent<SlotBasic>().downMenu = this;
                _object_.GetComponent<SlotBasic>().SetObject = NowObjectGroup.Objects[i];
                _object_.GetComponent<SlotBasic>().Contents = SlotTextSet(i);
                _object_.GetComponent<SlotBasic>().ObjectData =new ObjectData();
                // The ObjectData stores the group index and the slot's position, which matches the
                // prefab's index in SetObjectGroup.Objects.
                _object_.GetComponent<SlotBasic>().ObjectData.ObjectType = NowObjectGroupIndex;
                _object_.GetComponent<SlotBasic>().ObjectData.ObjectIndex = i;
                _object_.GetComponent<SlotBasic>().Initialize();
            }
        }

        /// <summary>
        /// By default returns no strings, which leaves the slot's texts unchanged.
        /// </summary>
        protected virtual List<string> SlotTextSet(int index) {
            List<string> _returnList_=new List<string>();

            return _returnList_;
        }
        

        protected override void aChange()
        {
            base.aChange();

            Initialize();

       
        }

        protected override void dChange()
        {
            base.dChange();

            Destroy(gameObject);
        }
    }
}
