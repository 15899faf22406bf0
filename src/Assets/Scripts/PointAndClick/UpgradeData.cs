using UnityEngine;
using GarriVel;

namespace PointAndClick{
    /// <summary>
    /// One upgrade level: its cost, the amount it adds, and the automatic gain with its rate.
    /// </summary>
    [System.Serializable]
    public class UpgradeData
    {
        /// <summary>
        /// 숫자 단위
        /// </summary>
        public int Cost;
        /// <summary>
        /// 추가 수치
        /// </summary>
        public int AddEa;
        /// <summary>
        /// 자동 추가
        /// </summary>
        public float AutoAdd;
        /// <summary>
        /// 자동 추가속도
        /// </summary>
        public float AutoAddSpeed;
    }

}
