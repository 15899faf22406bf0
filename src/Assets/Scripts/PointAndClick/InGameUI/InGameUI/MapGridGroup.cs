/*
 * Lazily collects this object's MapGrid children in child order through mapGrids. Each child is
 * linked back to the group, given its sibling index as GridID, and renamed to that index.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PointAndClick{
    public class MapGridGroup : MonoBehaviour
    {
        public int GridGroupID;

        public List<MapGrid> mapGrids {
            get {
                Initialize();
                return _mapGrids;
            }
        }
        List<MapGrid> _mapGrids=new List<MapGrid>();

        public void Initialize() {

            // The list is rebuilt only when the child count changes. Every child must carry a
            // MapGrid, or the back-link assignment fails on null.
            if(_mapGrids.Count!=transform.childCount){
                _mapGrids = new List<MapGrid>();
                for (int i=0; i<transform.childCount; i++){
                    MapGrid _get_ = transform.GetChild(i).GetComponent<MapGrid>();

                    _mapGrids.Add(_get_);

                    _get_.GridGroup = this;
                    _get_.GridID = _get_.transform.GetSiblingIndex();
                    _get_.name = i.ToString();
                }
            }
        }

        void Start()
        {
            Initialize();
        }
    }
}
