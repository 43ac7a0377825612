/*
 * Holds one constellation's English and Chinese names with a month and day, all set in the
 * constructor.
 */
using UnityEngine;

public class Constellations 
{
    public string E_Name;    //星座英文名
    public string C_Name;    //星座中文名
    public int Month;        //月
    public int Day;          //日

    public Constellations(string e_name, string c_name, int month, int day)
    {
        E_Name = e_name;
        C_Name =  c_name;
        Month =  month;
        Day = day;
    }
}
