/*
 * Converts loosely typed values, such as database fields or text, into strings and numbers without
 * throwing on unparsable input. The To* extension methods fall back to zero or an empty string
 * when the value is null or does not parse. GetIntByObject and GetStringByObject first consult the
 * matching JudgeIsCouldConversion* check and convert only when it passes. All parsing uses the
 * current culture's formats, so the same text can parse differently under other regional settings.
 */
using System;

namespace TALDAVEL.Framework.Utils.ExtensionMethod
{
	/// <summary>
	///扩展方法

	/// </summary>
	public static class ExtendMethd
	{
		/// <summary>

		/// (扩展)支持null对象，并返回去空格后的字符换

		/// 系统可能把大于 32,767 值自动分配为数值类型，不能显式声明数值类型，可以使用字符串类型代替，引用时通过此方法返回，并进一步转换成相应类型。如：余额类型decimal(38,2)
		/// </summary>
		/// <param name="value">待转值</param>
		/// <returns>去空格后的字符串</returns>
		public static string ToTrim(this object value)
		{
			// DBNull is treated like null here, so database nulls become an empty string before
			// trimming.
			if (value == null || value == System.DBNull.Value) return string.Empty;
			return value.ToString().Trim();
		}
		/// <summary>

		/// (扩展)支持null对象，并返回转换后的int类型

		/// </summary>
		/// <param name="value">待转值</param>
		/// <returns>int类型</returns>
		public static int ToInt(this object value)
		{
			// DBNull is not checked, but its text is empty, which fails the parse below and also
			// yields 0.
			if (value == null) return 0;
			int iRst;
			// The bool result is ignored because TryParse leaves iRst at 0 on failure. Only
			// integer text passes: " 42 " gives 42, while "12.5" or "2147483648" give 0.
			Int32.TryParse(value.ToString(), out iRst);
			return iRst;
		}

		/// <summary>

		/// (扩展)支持null对象，并返回转换后的double类型

		/// </summary>
		/// <param name="value">待转值</param>
		/// <returns>double类型</returns>
		public static double ToDouble(this object value)
		{
			if (value == null) return 0;
			double dRst;
			Double.TryParse(value.ToString(), out dRst);
		    return dRst;
		}

		/// <summary>

		/// (扩展)支持null对象，并返回转换后的double类型

		/// </summary>
		/// <param name="value">待转值</param>
		/// <param name="w">保留的小数位数</param>
		/// <returns>double类型</returns>
		public static double ToDouble(this object value, int w)
		{
			if (value == null) return 0;
			double dRst;
			Double.TryParse(value.ToString(), out dRst);
			// Positive and negative values are rounded alike. For example 2.345 with w=2 gives
			// 2.35, and -2.345 gives -2.35.
			if (dRst != 0)
			{
                    // Math.Round throws ArgumentOutOfRangeException for w below 0 or above 15, but
                    // only for nonzero values, since zero skips this call.
                    dRst = Math.Round(dRst, w, MidpointRounding.AwayFromZero);
            }
			return dRst;
		}
	    private static double Round(double v, int x)
	    {
	        bool isNegative = false;
	        if (v < 0)
	        {
	            isNegative = true;
	            v = -v;
	        }

	        int n = 1;
	        for (int i = 1; i <= x; i++)
	            n *= 10;

	        double dResult = Math.Round((v * n + 0.5), 0);
	        v = (dResult / n);
	        if (isNegative)
	        {
	            v = -v;
	        }
	        return v;
	    }

        /// <summary>

        /// (扩展)支持null对象，并返回转换后的decimal类型

        /// </summary>
        /// <param name="value">待转值</param>
        /// <returns>decimal类型</returns>
        public static decimal ToDecimal(this object value)
		{
			// An unparsable or out-of-range string also ends at zero, since TryParse zeroes dRst
			// on failure.
			if (value == null) return new decimal() { };//const默认为0
			decimal dRst;
			Decimal.TryParse(value.ToString(), out dRst);
			return dRst;
		}

		/// <summary>

		/// (扩展)支持null对象，并返回转换后的decimal类型

		/// </summary>
		/// <param name="value">待转值</param>
		/// <param name="w">保留小数位数</param>
		/// <returns>decimal类型</returns>
		public static decimal ToDecimal(this object value, int w)
		{
			if (value == null) return Decimal.Zero;
			decimal dRst;
			Decimal.TryParse(value.ToString(), out dRst);
			if (dRst != 0)
			{
                    // For decimal, w may be 0 to 28, else this throws for nonzero values. Example:
                    // "2.5" with w=0 gives 3, and "3.14159" with w=2 gives 3.14.
                    dRst = Math.Round(dRst, w, MidpointRounding.AwayFromZero);
			}
			return dRst;
		}


		/// <summary>

		/// 判断一个字符窜是否是日期格式

		/// </summary>
		/// <param name="sTheValue"></param>
		/// <returns></returns>
		public static bool JudgeIsCouldConversionDateTime(this object sTheValue)
		{
			try
			{
				if (null == sTheValue)
				{
					return false;
				}

				if (string.IsNullOrWhiteSpace(sTheValue.ToString()))
				{
					return false;
				}

				DateTime objDateTime = new DateTime();


				// Parses with the current culture's date formats; the parsed value is discarded.
				if (!DateTime.TryParse(sTheValue.ToString(), out objDateTime))
				{
					return false;
				}

				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>

		/// 把对象转换为int类型

		/// </summary>
		/// <param name="obj">值的</param>
		/// <returns>int</returns>
		public static int GetIntByObject(object obj)
		{
			int iRst = 0;
			try
			{
				// The check lets through only values whose text is a valid int, so a boxed 3.0
				// passes as "3" and converts to 3, while 3.5 gives 0.
				iRst = JudgeIsCouldConversionInt(obj) ? Convert.ToInt32(obj) : 0;

				return iRst;
			}
			catch (Exception)
			{
				return 0;
			}
		}

		/// <summary>

		/// 判断一个字符窜是否是int格式

		/// </summary>
		/// <param name="sTheValue"></param>
		/// <returns></returns>
		public static bool JudgeIsCouldConversionInt(object sTheValue)
		{
			try
			{
				if (null == sTheValue)
				{
					return false;
				}

				if (string.IsNullOrWhiteSpace(sTheValue.ToString()))
				{
					return false;
				}

				int iRst = 0;


				// Accepts surrounding whitespace and a sign, but no decimal point, thousands
				// separator, or value beyond Int32 range.
				if (!int.TryParse(sTheValue.ToString(), out iRst))
				{
					return false;
				}

				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>

		/// 把对象转换为string类型

		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public static string GetStringByObject(object obj)
		{
			string sReturn = "";
			try
			{
				// Unlike ToTrim, the text comes back untrimmed; only null, empty or
				// whitespace-only values become an empty string.
				sReturn = JudgeIsCouldConversionStringOrHasValue(obj) ? obj.ToString() : "";

				return sReturn;
			}
			catch (Exception)
			{
				return "";
			}
		}

		/// <summary>

		/// 判断一个字符窜是否是string格式或有赋值

		/// </summary>
		/// <param name="sTheValue"></param>
		/// <returns></returns>
		public static bool JudgeIsCouldConversionStringOrHasValue(object sTheValue)
		{
			try
			{
				if (null == sTheValue)
				{
					return false;
				}

				if (string.IsNullOrWhiteSpace(sTheValue.ToString()))
				{
					return false;
				}

				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>

		/// 根据对象判断是否能转换为double类型

		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public static bool JudgeIsCouldConversionDouble(object obj)
		{
			try
			{
				if (null == obj)
				{
					return false;
				}
				if (string.IsNullOrWhiteSpace(obj.ToString()))
				{
					return false;
				}

				double dblValue = 0;
				// Accepts a decimal point, exponent and thousands separators in the current
				// culture.
				if (!double.TryParse(obj.ToString(), out dblValue))
				{
					return false;
				}

				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
