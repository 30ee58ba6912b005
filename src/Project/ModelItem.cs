/*
 * Holds one mode: a name and 48 periods of 8 byte values each, with every period's array created
 * up front so each value starts at 0.
 */
using System;
using System.Linq;

namespace Torvanix.App.Project
{
    /// <summary>
    /// 模式：名称和 48 个时间段，每个时间段 8 个值
    /// </summary>
    [Serializable()]
    public class ModelItem
    {
        public const int PeriodCount = 48;

        public const int ValueCount = 8;

        public string ModelItemName { get; set; }

        public byte[][] ModelValues { get; set; } = Enumerable.Range(0, PeriodCount).Select(i => new byte[ValueCount]).ToArray();
    }
}
