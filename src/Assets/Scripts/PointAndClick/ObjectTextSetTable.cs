/*
 * Asset that holds the list of ObjectTextSet entries; GameBasicData references one.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PointAndClick{
    [CreateAssetMenu(fileName = "ObjectTextSetTable", menuName = "ScriptableObject/ObjectTextSetTable")]
    public class ObjectTextSetTable : ScriptableObject
    {
        public List<ObjectTextSet> objectTextSets = new List<ObjectTextSet>();
    }
}
