/*
 * Adds an age calculation on DateTime that returns whole years and leftover months against the
 * current local date, ignoring the day of month.
 */
using System;

namespace PostOp.Shared
{
    public static class Extensions
    {
        /// <summary>
        /// 根据时间计算年龄
        /// </summary>
        public static Tuple<int, int> CalcAge(this DateTime birthday)
        {
            int years = DateTime.Now.Year - birthday.Year;
            int months = DateTime.Now.Month - birthday.Month;
            if (months < 0)
            {
                years--;
                months = 12 + months;
            }
            // From six years up, months is set to -1. For example, born in March 2020 and checked
            // in January 2025 gives years 4, months 10.
            if (years >= 6) months = -1;
            return new Tuple<int, int>(years, months);

        }
    }
}
