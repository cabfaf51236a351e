/*
 * Stores each player's last known GPS pair in a static dictionary keyed by player ID. It computes
 * the great-circle distance between two players with the haversine formula on a sphere of radius
 * 6378.137 km. The ID-based overload returns a text result, or a fixed placeholder when either
 * player has no stored position.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 位置距离工具类
/// </summary>
public class LocationDistanceUtil
{
    /// <summary>
    /// 地球半径
    /// </summary>
    const double EARTH_RADIUS = 6378.137;//地球半径

    /// <summary>
    /// The x component holds the value passed as gpsx and is used as latitude. The y component
    /// holds gpsy and is used as longitude.
    /// </summary>
    static Dictionary<long, Vector2> locationDict = new Dictionary<long, Vector2>();

    static double rad(double d)
    {
        return d * Math.PI / 180.0;
    }

    /// <summary>
    /// 通过Id返回距离
    /// </summary>
    /// <param name="player1"></param>
    /// <param name="player2"></param>
    /// <returns></returns>
    public static string GetDistance(long player1, long player2)
    {
        if (!locationDict.ContainsKey(player1) || !locationDict.ContainsKey(player2))
        {
            return "未知";
        }
        return GetDistance(
            locationDict[player1].x,
            locationDict[player1].y,
            locationDict[player2].x,
            locationDict[player2].y) + "米";
    }

    /// <summary>
    /// 返回位置距离 单位:米
    /// </summary>
    /// <param name="lat1"></param>
    /// <param name="lng1"></param>
    /// <param name="lat2"></param>
    /// <param name="lng2"></param>
    /// <returns></returns>
    public static double GetDistance(double lat1, double lng1, double lat2, double lng2)
    {
        double radLat1 = rad(lat1);
        double radLng1 = rad(lng1);
        double radLat2 = rad(lat2);
        double radLng2 = rad(lng2);
        double a = radLat1 - radLat2;
        double b = radLng1 - radLng2;
        double result = 2 * Math.Asin(Math.Sqrt(Math.Pow(Math.Sin(a / 2), 2) + Math.Cos(radLat1) * Math.Cos(radLat2) * Math.Pow(Math.Sin(b / 2), 2)));
        result = result * EARTH_RADIUS;
        // Scales km to tenths of a metre, rounds, divides back to metres and drops the fraction.
        // For example, 1.23456 km becomes 12345.6, then 12346, then 1234.6, and finally 1234 m.
        result = Math.Floor(Math.Round(result * 10000) / 10);
        return result;
    }

    /// <summary>
    /// 添加玩家位置信息
    /// </summary>
    public static void AddPlayerGPSData(long playerId, float gpsx, float gpsy)
    {
        // A reading with either coordinate exactly 0 is ignored, and any earlier stored position
        // is kept.
        if (gpsx == 0 || gpsy == 0) return;
        Vector2 gps = new Vector2(gpsx, gpsy);
        if (!locationDict.ContainsKey(playerId))
        {
            locationDict.Add(playerId, gps);
        }
        else
        {
            locationDict[playerId] = gps;
        }
    }

    /// <summary>
    /// 通过IP返回位置信息
    /// </summary>
    /// <param name="ip"></param>
    public static void GetLatLng(string ip)
    {
    }
}
