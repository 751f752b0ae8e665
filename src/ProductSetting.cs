/*
 * Holds the channel id in use, CpsID, set to 2, and a table mapping channel ids 1 to 7 to their
 * display names.
 */
using System.Collections.Generic;

public class ProductSetting
{
    public static int CpsID = 2;

    public static Dictionary<int, string> ChannelNameDic = new Dictionary<int, string>() 
    { 
        {1,"苹果官方包" },
        {2,"华为" }, 
        {3,"小米" }, 
        {4,"OPPO" }, 
        {5,"Vivo" }, 
        {6,"应用宝" },
        {7,"安卓官方包" },
    };
}
