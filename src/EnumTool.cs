/*
 * Reflection helpers that map enum values to and from the text of their DescriptionAttribute,
 * falling back to the member name. GetDescription and GetEnumName both read attributes through
 * GetDescriptAttr. ToArrayList pairs each value of an enum type with its description.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

/// <summary>
/// 枚举工具
/// </summary>
public static class EnumTool
{
    /// <summary>
    /// 获取枚举项 Description
    /// </summary>
    /// <param name="enumName"></param>
    /// <returns></returns>
    public static string GetDescription(this Enum enumName)
    {
        string stringValue = string.Empty;
        // For a value that is not a single named member, such as a flags combination or an
        // undefined number, GetField finds no field. GetDescriptAttr then returns null, and the
        // ToString text is used instead.
        FieldInfo fieldInfo = enumName.GetType().GetField(enumName.ToString());
        DescriptionAttribute[] arrDesc = GetDescriptAttr(fieldInfo);
        if (arrDesc != null && arrDesc.Length > 0)
        {
            stringValue = arrDesc[0].Description;
        }
        else
        {
            stringValue = enumName.ToString();
        }
        return stringValue;
    }

    /// <summary>
    /// 获取枚举字段 属性
    /// </summary>
    /// <param name="fieldInfo"></param>
    /// <returns></returns>
    public static DescriptionAttribute[] GetDescriptAttr(this FieldInfo fieldInfo)
    {
        if (fieldInfo != null)
        {
            // The false argument skips inherited attributes. Only the first DescriptionAttribute
            // found is used by callers.
            return (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);
        }
        return null;
    }

    /// <summary>
    /// 通过 Description 转枚举
    /// </summary>
    /// <param name="description"></param>
    /// <returns></returns>
    public static T GetEnumName<T>(string description)
    {
        Type type = typeof(T);
        // Fields are checked in reflection order and the first match is returned. A field that has
        // a Description is matched only by that text, never by its name.
        foreach (var field in type.GetFields())
        {
            DescriptionAttribute[] arrDesc = field.GetDescriptAttr();
            if (arrDesc != null && arrDesc.Length > 0)
            {
                if (arrDesc[0].Description == description)
                {
                    return (T)field.GetValue(null);
                }
            }
            else
            {
                if (field.Name == description)
                {
                    return (T)field.GetValue(null);
                }
            }
        }
        // Reached when no field matches by description or by name.
        throw new ArgumentException(string.Format("{0} 未能找到对应的枚举.", description), "Description");
    }

    /// <summary>
    /// 遍历枚举
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static ArrayList ToArrayList(this Type type)
    {
        // Returns null rather than an empty list when the type is not an enum. Entries follow the
        // order Enum.GetValues returns.
        if (type.IsEnum)
        {
            ArrayList aList = new ArrayList();
            Array array = Enum.GetValues(type);
            foreach (Enum value in array)
            {
                aList.Add(new KeyValuePair<Enum, string>(value, value.GetDescription()));
            }
            return aList;
        }
        return null;
    }
}
