/*
 * Links an ObjectData to three integer text codes, which default to 0, 100 and 1000.
 */
using UnityEngine;

namespace PointAndClick{
    [System.Serializable]
    public class ObjectTextSet
    {
        public ObjectData ObjectData;

        public int NameCode;
        public int InfoCode=100;
        public int TextCode=1000;
    }
}
