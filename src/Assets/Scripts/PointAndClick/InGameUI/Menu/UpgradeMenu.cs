/*
 * Upgrade-menu slot texts: three prefixed strings built from TextManager.GetText of the slot
 * index, filling DynamicText entries 0, 1 and 2.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PointAndClick{
    public class UpgradeMenu : DownMenu
    {
        protected override List<string> SlotTextSet(int index)
        {
            List<string> _returnList_ = new List<string>();

            _returnList_.Add("ItemName_" + GarriVel.TextManager.Get.GetText(index));
            _returnList_.Add("ItemInfo_" + GarriVel.TextManager.Get.GetText(index));
            _returnList_.Add("ItemInfo2_" + GarriVel.TextManager.Get.GetText(index));

            return _returnList_;
        }
    }
}
