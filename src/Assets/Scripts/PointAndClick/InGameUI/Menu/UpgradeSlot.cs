/*
 * Clicking the slot asks PointAndClickGameManager to upgrade using the type and index stored in
 * the SetObject prefab's ObjectData.
 */
using UnityEngine;
using GarriVel;

namespace PointAndClick{
    public class UpgradeSlot : SlotBasic
    {
        public override void Activate()
        {
            base.Activate();

            PointAndClickGameManager.Get.Upgrade(SetObject.ObjectData.ObjectType, SetObject.ObjectData.ObjectIndex);
        }
    }
}
