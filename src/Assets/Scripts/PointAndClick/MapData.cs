/*
 * Serializable list of placed-object records; PlayerSaveData stores it as MapData.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PointAndClick{
    [System.Serializable]
    public class MapData{
        public List<SetObjectData> objectDatas=new List<SetObjectData>();
    }
}
