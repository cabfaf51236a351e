using UnityEngine;

/// <summary>
/// 位置信息
/// </summary>
public class LocationData
{
    /// <summary>
    /// Plain holder with no validation: latitude, longitude and an IP string.
    /// </summary>
    public double lat;
    public double lng;
    public string ip;
}
