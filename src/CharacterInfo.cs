using UnityEngine;

/// <summary>
/// 角色数据基类
/// </summary>
public class CharacterInfo : MonoBehaviour {
    //角色类型
    public string CharacterType;

    /// <summary>
    /// 角色名称
    /// </summary>
    [HideInInspector]
    public string Name;

    /// <summary>
    /// 角色简介
    /// </summary>
    public string Description;
}
