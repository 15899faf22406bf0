/*
 * Asset listing SetObject prefabs. DownMenu uses each prefab's list position as its ObjectIndex.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PointAndClick{
    [CreateAssetMenu(fileName = "SetObjectGroup", menuName = "ScriptableObject/SetObjectGroup")]
    public class SetObjectGroup : ScriptableObject
    {
        public List<SetObject> Objects;
    }
}
