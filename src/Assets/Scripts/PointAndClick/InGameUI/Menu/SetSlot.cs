/*
 * Clicking the slot spawns a copy of its SetObject prefab, stores it as PAC_InGame.SetObject, and
 * gives it the slot's ObjectData.
 */
using UnityEngine;
using GarriVel;

namespace PointAndClick{
    public class SetSlot : SlotBasic {


        public override void Activate()
        {
            base.Activate();

            PAC_InGame.SetObject = Instantiate(SetObject.gameObject).GetComponent<SetObject>();

            PAC_InGame.SetObject.ObjectData = ObjectData;
        }

    }
}
