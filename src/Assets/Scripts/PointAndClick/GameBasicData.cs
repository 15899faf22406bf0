/*
 * Asset that groups four upgrade tables, one each for plants, animals, decorations and terrain,
 * together with the object text table.
 */
using UnityEngine;

namespace PointAndClick{
    [CreateAssetMenu(fileName = "GameBasicData", menuName = "ScriptableObject/GameBasicData")]
    public class GameBasicData : ScriptableObject
    {
        public UpgradeTable PlantUpGrade;
        public UpgradeTable AnimalUpGrade;
        public UpgradeTable DecorationUpGrade;
        public UpgradeTable TerrainUpGrade;

        public ObjectTextSetTable ObjectTextSetTable;
    }
}
