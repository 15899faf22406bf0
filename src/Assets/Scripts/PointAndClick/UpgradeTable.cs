/*
 * Asset collecting the upgrade lines of one object category, as referenced by GameBasicData.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PointAndClick{
    [CreateAssetMenu(fileName = "UpgradeTable", menuName = "ScriptableObject/UpgradeTable")]
    public class UpgradeTable : ScriptableObject
    {
        public List<UpgradeLine> upgradeLines = new List<UpgradeLine>();
    }
}
