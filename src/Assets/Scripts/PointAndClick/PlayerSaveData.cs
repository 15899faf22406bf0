using UnityEngine;
using GarriVel;

namespace PointAndClick{
    /// <summary>
    /// Save record. The four upgrade arrays start empty, so readers must check length before
    /// indexing by object.
    /// </summary>
    [System.Serializable]
    public class PlayerSaveData:PlayerData
    {
        /// <summary>
        /// 일반재화
        /// </summary>
        public float Player_Money;
        /// <summary>
        /// 광고에 사용하는 특별 재화
        /// </summary>
        public float Player_SpecialMoney;
        /// <summary>
        /// 강화된 식물 수치
        /// </summary>
        public int[] PlantObjectUpgrade=new int[0];
        /// <summary>
        /// 강화된 동물 수치
        /// </summary>
        public int[] AnimalObjectUpgrade=new int[0];
        /// <summary>
        /// 강화된 데코레이션 수치
        /// </summary>
        public int[] DecorationObjectUpgrade = new int[0];
        /// <summary>
        /// 강화된 지형 수치
        /// </summary>
        public int[] TerrainObjectUpgrade = new int[0];

        public string Player_ID = "";

        /// <summary>
        /// Has no initializer, so a record built in code starts with MapData null.
        /// </summary>
        public MapData MapData;
    }
}
