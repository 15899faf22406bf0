/*
 * Asset holding the ordered upgrade steps for one object, identified by its ObjectData.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PointAndClick{
    [CreateAssetMenu(fileName = "UpgradeLine", menuName = "ScriptableObject/UpgradeLine")]
    public class UpgradeLine : ScriptableObject
    {
        public ObjectData ObjectData;
        public List<UpgradeData> upgradeDatas;
    }
}
