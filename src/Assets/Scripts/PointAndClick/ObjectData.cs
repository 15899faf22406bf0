using UnityEngine;

/// <summary>
/// 오브젝트 구분에 사용되는 컴포넌트
/// 프리셋 데이터가 아닌 실시간으로 변경되는 데이터 구분 및 세이브&로드에 사용함
/// </summary>
[System.Serializable]
public class ObjectData
{
    /// <summary>
    /// 오브젝트 타입(식물, 동물, 장식, 지형)
    /// </summary>
    public int ObjectType = -1;
    /// <summary>
    /// 오브젝트 인덱스(GameBasicData ScriptableObject 내부에서 사용하는 인덱스)
    /// </summary>
    public int ObjectIndex = -1;

}
