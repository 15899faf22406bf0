using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace PointAndClick{
    /// <summary>
    /// Saved placement of one object. GridGroup -1 with an empty GridIndex means not placed, as in
    /// SetObject.
    /// </summary>
    [System.Serializable]
    public class SetObjectData
    {
        public ObjectData ObjectData;

        /// <summary>
        /// 그리드 그룹
        /// </summary>
        public int GridGroup=-1;

        /// <summary>
        /// 놓여진 그리드들
        /// </summary>
        public List<int> GridIndex=new List<int>();
    }
}
