using System;

namespace Torvoza.Core
{
    /// <summary>
    /// 数据类型转换
    /// </summary>
    public static class ConvertService
    {
        /// <summary>
        /// null or DBNull gives an empty string, anything else its ToString().
        /// </summary>
        public static string ConvertToString(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return string.Empty;
            }
            return value.ToString();
        }
    }
}
