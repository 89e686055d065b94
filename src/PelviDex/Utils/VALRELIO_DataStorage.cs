/*
 * Holds string-keyed tables (lists and last values, point numbers, and ints, doubles, strings and
 * lists of each) in a [Serializable] class, so BinaryFormatter can turn it into bytes and back.
 */
using System;
using System.Collections.Generic;

namespace PelviDex.Utils
{
    [Serializable()]
    sealed class VALRELIO_DataStorage
    {
        /// <summary>
        /// Each key maps to a list of strings here, while LastLayerDict_ keeps one string per key.
        /// </summary>
        public Dictionary<string, List<string>> LayerDict_;
        public Dictionary<string, string> LastLayerDict_;
        public Dictionary<string, List<string>> DescDict_;
        public Dictionary<string, string> LastDescDict_;
        public Dictionary<string, int> PointNumDict_;

        /// <summary>
        /// Typed tables follow, one per value type, all keyed by string.
        /// </summary>
        public Dictionary<string, int> dictInt_;
        public Dictionary<string, double> dictDouble_;
        public Dictionary<string, string> dictString_;
        public Dictionary<string, List<int>> dictIntList_;
        public Dictionary<string, List<double>> dictDoubleList_;
        public Dictionary<string, List<string>> dictStringList_;

        /// <summary>
        /// Every dictionary is created here, so a freshly built instance has all tables empty but
        /// none null.
        /// </summary>
        public VALRELIO_DataStorage()
        {
            LayerDict_ = new Dictionary<string, List<string>>();
            LastLayerDict_ = new Dictionary<string, string>();
            DescDict_ = new Dictionary<string, List<string>>();
            LastDescDict_ = new Dictionary<string, string>();
            PointNumDict_ = new Dictionary<string, int>();

            dictInt_ = new Dictionary<string, int>();
            dictDouble_ = new Dictionary<string, double>();
            dictString_ = new Dictionary<string, string>();
            dictIntList_ = new Dictionary<string, List<int>>();
            dictDoubleList_ = new Dictionary<string, List<double>>();
            dictStringList_ = new Dictionary<string, List<string>>();
        }
    }
}
