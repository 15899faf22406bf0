/*
 * A placeable object that the player drags onto map cells in SETTING mode. Pointer down starts
 * following the mouse, and Update passes the follow flag to the ObjectGrid probes under GridPivot.
 * On release, Set requires every probe to have found a free cell in a single group, frees the old
 * cells and claims the new ones. The object then snaps to the average position of its cells and is
 * reparented into SetField in depth order.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using GarriVel;

namespace PointAndClick{
	public class SetObject : BasicMouseEvents {

        /// <summary>
        /// -1 means the object is not placed. Otherwise this holds a GridGroupID, which is used
        /// directly as an index into InGameUIPage.GridGroups.
        /// </summary>
        public int GridGroup = -1;
        /// <summary>
        /// GridIDs of the occupied cells within GridGroup.
        /// </summary>
        public List<int> Grid = new List<int>();

        public ObjectData ObjectData;
        /// <summary>
        /// 강화할때 타입정보가 필요함
        /// </summary>
        public PAC_InGame PAC_InGame;

        private InGameUIPage InGameUIPage {
            get { return (InGameUIPage)PAC_InGame.UI_Page; }
        }

		bool Follow;

        /// <summary>
        /// Returns false with no state change when any probe lacks a free cell or the cells span
        /// two groups; for example, cells from groups 0 and 1 fail at the second cell.
        /// </summary>
        private bool Set() {
            //그리드 유효 검사
            int _thisGridGroupID_ = -1;
            List<int> _grids_ = new List<int>();

            for (int i = 0; i < objectGrids.Count; i++){

                MapGrid _grid_ = objectGrids[i].CrashGrid;

                if (_grid_==null){
                    return false;
                }
                if (_thisGridGroupID_ != -1)
                {
                    if(_grid_.GridGroup.GridGroupID != _thisGridGroupID_)
                        return false;
                }
                else{
                    _thisGridGroupID_ = _grid_.GridGroup.GridGroupID;
                }

                _grids_.Add(_grid_.GridID);
                
            }
           
            //데이터 정리
            if (GridGroup != -1)
            {
                // The old cells are freed before GetGridPos claims the new ones, so a cell that
                // appears in both sets ends up owned by this object.
                if (Grid.Count > 0) { 
                    MapGridGroup _setGrid_ = InGameUIPage.GridGroups[GridGroup];
                    for (int j = 0; j < Grid.Count; j++){
                        _setGrid_.mapGrids[Grid[j]].SetObject = null;
                    }
                }
            }
            GridGroup = _thisGridGroupID_;
            Grid = _grids_;

            //위치 배치
            transform.position = GetGridPos(_thisGridGroupID_,_grids_);

            return true;
        }


        /// <summary>
        /// Besides returning the average position, this stores the group and the cell list and
        /// marks each cell's occupant as this object. For example, cells at x 0 and x 100 give x
        /// 50.
        /// </summary>
        public Vector3 GetGridPos(int GridGroup,List<int> grids) {
            
            Vector3 _returnPos_ = Vector3.zero;

            MapGridGroup _setGrid_ = InGameUIPage.GridGroups[GridGroup];
            this.GridGroup = GridGroup;
            Grid = grids;

            for (int j = 0; j < Grid.Count; j++)
            {
                _setGrid_.mapGrids[Grid[j]].SetObject = this;

                _returnPos_ += _setGrid_.mapGrids[Grid[j]].transform.position;
            }

            _returnPos_ /= Grid.Count;
            
            return _returnPos_;
        }

		public override void OnPointerDown(PointerEventData eventData) {
			base.OnPointerDown(eventData);

            if (PAC_InGame.myGameMode == PAC_InGame.GAMEMODE.SETTING) {
                Follow = true;

                PreMousePos = MousePos;

                // Moves the object to the last sibling so it is drawn above the others while being
                // dragged.
                transform.SetAsLastSibling();
            }         
		}

		public override void OnPointerUp(PointerEventData eventData) {
			base.OnPointerUp(eventData);

            
            if (PAC_InGame.myGameMode == PAC_InGame.GAMEMODE.SETTING)
            {
                // Set's result is ignored. On failure, GridGroup and Grid still hold the previous
                // placement, so the object snaps back there; an object that was never placed
                // returns to local zero.
                Set();

                if (GridGroup != -1 && Grid.Count > 0)
                {
                    transform.position = GetGridPos(GridGroup, Grid);
                    // Offsets by the pivot so that GridPivot, rather than the object's origin,
                    // sits on the centre of the cells.
                    GetComponent<RectTransform>().anchoredPosition -= GridPivot.anchoredPosition;

                    int _siblingIndex_ = 0;

                    Transform _trans_ = PAC_InGame.UI_Page.GetComponent<InGameUIPage>().SetField;
                    transform.SetParent(_trans_);
                    // Counts the other children with a greater z. For example, siblings at z 5, 3
                    // and 1, with this object at z 2, give index 2, placing it after the two
                    // deeper ones.
                    for (int i = 0; i < _trans_.childCount; i++)
                    {
                        if (transform.GetSiblingIndex() != i && _trans_.GetChild(i).position.z > transform.position.z)
                        {
                            _siblingIndex_ += 1;
                        }
                    }
                    transform.SetSiblingIndex(_siblingIndex_);


                    PAC_InGame.SetObject = null;

                }
                else
                {
                    transform.localPosition = Vector3.zero;
                }

                Follow = false;
            }
		}


        public RectTransform GridPivot;

        /// <summary>
        /// Rebuilt on every access from the direct children of GridPivot that carry an ObjectGrid.
        /// It is empty when GridPivot is unset.
        /// </summary>
        public List<ObjectGrid> objectGrids
        {
            get
            {
                List<ObjectGrid> _returnlist_ = new List<ObjectGrid>();

                if (GridPivot)
                {
                    for (int i = 0; i < GridPivot.childCount; i++)
                    {
                        if (GridPivot.GetChild(i).GetComponent<ObjectGrid>())
                        {
                            _returnlist_.Add(GridPivot.GetChild(i).GetComponent<ObjectGrid>());

                            
                        }
                    }
                }
                return _returnlist_;
            }
        }

        Vector2 PreMousePos = Vector2.zero;
        /// <summary>
        /// Converts the mouse position from screen space to world space through the UI camera; the
        /// conversion to Vector2 drops z.
        /// </summary>
        Vector2 MousePos {
            get {
                return GarriVel.UI_Camera.Get.Camera.ScreenToWorldPoint(Input.mousePosition);
            }
        }

		void Update() {
            
            for (int i = 0; i < objectGrids.Count; i++)
            {
                objectGrids[i].Activate = Follow;
            }


            if (Follow) {

                // Moves by the mouse delta to keep the grab offset. For example, a move from
                // (10,10) to (13,8) shifts the object by (3,-2).
                Vector2 _thisPos_ = MousePos - PreMousePos;
                transform.position += (Vector3)_thisPos_;
                PreMousePos = MousePos;
                
            }
        }
	}
}
