namespace xwDateTimePicker
{
    public static partial class Extension
    {

   
            /// <summary>
            /// 转为int类型，转换失败时返回默认值
            /// </summary>
            public static int ToInt(this string o, int _default = 0)
            {
                int rvalue;
                // A null or non-numeric string makes TryParse return false (and write 0) instead of
                // throwing, so the default is given back. 转换失败时返回默认值
                if (!int.TryParse(o, out rvalue)) rvalue = _default;
                return rvalue;
            }
       
    }
}
