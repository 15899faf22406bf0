/*
 * Base MonoBehaviour for a tree of three-state objects. Assigning MyState a new value runs Clean,
 * then nChange, aChange or dChange to match. Process, FProcess and LProcess run the current
 * state's hook and then recurse into Child in list order. One root call therefore drives the whole
 * tree depth-first, each parent before its children.
 */
namespace GarriVel
{
    using System.Collections.Generic;
    using UnityEngine;
    public class Statemachine : MonoBehaviour
    {
        /// <summary>
        /// NONE is the field's default, so the first assignment of ACTIVATE runs aChange.
        /// </summary>
        public enum STATE
        {
            //0
            NONE,
            //1
            ACTIVATE,
            //2
            DEACTIVATE
        }
        /// <summary>
        /// The state is saved with the scene or prefab. An object stored as ACTIVATE will not rerun
        /// aChange when ACTIVATE is assigned again.
        /// </summary>
        [SerializeField]
        STATE _MyState;
        /// <summary>
        /// Nothing prevents duplicates; a child added twice is processed twice per tick.
        /// </summary>
        public List<Statemachine> Child = new List<Statemachine>();
        protected virtual void ChildAdd(Statemachine child)
        {
            // A null child is ignored, and a null list is recreated before appending.
            if (child == null) { return; }
            if (Child == null)
            {
                Child = new List<Statemachine>();
            }
            Child.Add(child);
        }
        /// <summary>
        /// 현재 상태 조정
        /// </summary>
        public STATE MyState { get => _MyState; set => ChangeState(value); }
        protected virtual void Clean()
        {
        }
        private void ChangeState(STATE state)
        {
            // Hooks fire only on real transitions.
            if (state == MyState) { return; }
            // The new state is stored before the hooks run, so they see it. A hook that assigns
            // MyState starts a nested transition.
            _MyState = state;
            Clean();
            switch (MyState)
            {
                case STATE.NONE:
                    nChange();
                    break;
                case STATE.ACTIVATE:
                    aChange();
                    break;
                case STATE.DEACTIVATE:
                    dChange();
                    break;
            }
        }
        /// <summary>
        /// 상태에 따른 변경
        /// </summary>
        protected virtual void nChange()
        {
        }
        protected virtual void aChange()
        {
        }
        protected virtual void dChange()
        {
        }
        /// <summary>
        /// 상태에 따른 update변경
        /// </summary>
        /// <param name="delta"></param>
        public void Process(float delta)
        {
            switch (MyState)
            {
                case STATE.NONE:
                    nProcess(delta);
                    break;
                case STATE.ACTIVATE:
                    aProcess(delta);
                    break;
                case STATE.DEACTIVATE:
                    dProcess(delta);
                    break;
            }
            // Count is read on each pass, so children added during this tick are processed in the
            // same tick.
            for (int i = 0; i < Child.Count; i++)
            {
                Child[i].Process(delta);
            }
        }
        protected virtual void nProcess(float delta)
        {
        }
        protected virtual void aProcess(float delta)
        {
        }
        protected virtual void dProcess(float delta)
        {
        }
        /// <summary>
        /// 상태에 따른 fixed update변경
        /// </summary>
        /// <param name="delta"></param>
        public void FProcess(float delta)
        {
            // Same dispatch as Process, driven by FixedUpdate.
            switch (MyState)
            {
                case STATE.NONE:
                    nFProcess(delta);
                    break;
                case STATE.ACTIVATE:
                    aFProcess(delta);
                    break;
                case STATE.DEACTIVATE:
                    dFProcess(delta);
                    break;
            }
            for (int i = 0; i < Child.Count; i++)
            {
                Child[i].FProcess(delta);
            }
        }
        protected virtual void nFProcess(float delta)
        {
        }
        protected virtual void aFProcess(float delta)
        {
        }
        protected virtual void dFProcess(float delta)
        {
        }
        /// <summary>
        /// 상태에 따른 late update변경
        /// </summary>
        /// <param name="delta"></param>
        public void LProcess(float delta)
        {
            // Same dispatch as Process, driven by LateUpdate.
            switch (MyState)
            {
                case STATE.NONE:
                    nLProcess(delta);
                    break;
                case STATE.ACTIVATE:
                    aLProcess(delta);
                    break;
                case STATE.DEACTIVATE:
                    dLProcess(delta);
                    break;
            }
            for (int i = 0; i < Child.Count; i++)
            {
                Child[i].LProcess(delta);
            }
        }
        protected virtual void nLProcess(float delta)
        {
        }
        protected virtual void aLProcess(float delta)
        {
        }
        protected virtual void dLProcess(float delta)
        {
        }
    }
}
