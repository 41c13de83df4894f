using System;

namespace fensaren.JALVEVO.Integration.CommonLib.Extension
{
    public static class NumberExtension
    {
        /// <summary>
        ///This method convert a digital file size into readable format.
        /// </summary>
        /// <param name="source">Digital Format file size.</param>
        /// <returns/>
        public static string ToFileSizeString(this long source)
        {
            double dbsource = System.Convert.ToDouble(source);
            // Units step by powers of 1024 and are rounded to two decimals, e.g. 1536 gives
            // "1.5KB". The number is formatted with the current culture.
            if (dbsource >= Math.Pow(1024, 3))//GB
            {
                return Math.Round(dbsource / Math.Pow(1024, 3), 2) + "GB";
            }
            if (dbsource >= Math.Pow(1024, 2))//MB
            {
                return Math.Round(dbsource / Math.Pow(1024, 2), 2) + "MB";
            }
            else if (dbsource >= 1024)//KB
            {
                return Math.Round(dbsource / 1024, 2) + "KB";
            }
            else//B
            {
                return dbsource + "B";
            }
        }

    }
}
