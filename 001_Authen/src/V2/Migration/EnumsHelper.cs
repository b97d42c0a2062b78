/*
 * Turns an enum whose members carry EnumDescriptionAttribute into a list of number–label pairs,
 * used for lookups such as the DigitSign tool label.
 */
using System;
using System.Collections.Generic;

namespace Authen.V2.Migration
{
    public class MyKeyValuePair
    {
        public int Key { get; set; }
        public string Value { get; set; }

        public MyKeyValuePair(int key, string value)
        {
            this.Key = key;
            this.Value = value;
        }
    }
    public class EnumsHelper
    {
        /// <summary>
        /// 获取枚举的经过编码的特性：描述
        /// </summary>
        /// <typeparam name="T">枚举类型</typeparam>
        /// <returns></returns>
        public static List<MyKeyValuePair> GetEnumValues<T>()
        {
            List<MyKeyValuePair> list = new List<MyKeyValuePair>();
            Array Arrays = Enum.GetValues(typeof(T));
            for (int i = 0; i < Arrays.LongLength; i++)
            {
                T enumValue = (T)Arrays.GetValue(i);
                // Reads the first custom attribute on the member's field and casts it. A member
                // with no attribute fails on [0], and one whose first attribute is of another type
                // fails the cast.
                var description = (EnumDescriptionAttribute)enumValue.GetType().GetField(enumValue.ToString()).GetCustomAttributes(false)[0];
                // Convert.ToInt32 yields the underlying number; for example, ModuleType.Seal
                // becomes Key 4.
                list.Add(new MyKeyValuePair(Convert.ToInt32(enumValue), description.Description));
            }
            return list;
        }
    }
}
