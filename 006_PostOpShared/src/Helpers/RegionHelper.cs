/*
 * Builds a three-level region tree once, from three embedded text resources, and exposes the top
 * level through Data. Each resource is parsed into a flat list of Region items. Cities are then
 * attached to provinces, and areas to cities, by matching the leading digits of their codes. Each
 * attached child gets its Parent set.
 */
using System;
using System.Linq;
using System.IO;
using PostOp.Shared.Models;
using System.Collections.ObjectModel;
using System.Reflection;

namespace PostOp.Shared.Helpers
{
    public static class RegionHelper
    {
        private static readonly ObservableCollection<Region> data;

        /// <summary>
        /// Runs once, before Data is first read. A missing resource gives empty text and therefore
        /// an empty level, not an exception.
        /// </summary>
        static RegionHelper()
        {
            data = new ObservableCollection<Region>();
            Assembly ass = typeof(RegionHelper).GetTypeInfo().Assembly;
            var provincecontent = readAssemblyText(ass, "PostOp.Shared.LocalData.Region.province.txt");
            var citycontent = readAssemblyText(ass, "PostOp.Shared.LocalData.Region.city.txt");
            var areacontent = readAssemblyText(ass, "PostOp.Shared.LocalData.Region.area.txt");
            var provinces = getData(provincecontent);
            var cities = getData(citycontent);
            var areas = getData(areacontent);
            foreach (var province in provinces)
            {
                // Cities are matched on the first two characters of the code. For example,
                // province "110000" collects every city whose code starts with "11". Every city
                // code must have at least two characters, or Substring throws.
                province.Children = getChildren(province, cities, 0, 2);
                foreach (var city in province.Children)
                {
                    // Areas are matched on the first four characters, so "110100" collects areas
                    // starting "1101". Area codes need at least four characters.
                    city.Children = getChildren(city, areas, 0, 4);
                }

                data.Add(province);
            }
        }

        public static ObservableCollection<Region> Data
        {
            get { return data; }
        }

        /// <summary>
        /// Returns an empty string when the named resource is not in the assembly.
        /// </summary>
        private static string readAssemblyText(Assembly ass, string fileName)
        {
            var s = ass.GetManifestResourceStream(fileName);
            string text = string.Empty;
            if (s != null)
            {
                using (StreamReader sr = new StreamReader(s))
                {
                    text = sr.ReadToEnd();
                }
            }
            return text;
        }

        /// <summary>
        /// Expects comma-separated entries of the form "code|name". Entries that do not split into
        /// exactly two non-empty parts are skipped. Spaces are removed from the code only, not from
        /// the name.
        /// </summary>
        private static ObservableCollection<Region> getData(string src)
        {
            var reuslt = new ObservableCollection<Region>();
            string[] array = src.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < array.Length; i++)
            {
                string[] items = array[i].Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                if (items.Length != 2) continue;
                reuslt.Add(new Region() { Code = items[0].Replace(" ", string.Empty), Name = items[1] });
            }
            return reuslt;
        }

        private static ObservableCollection<Region> getChildren(Region obj, ObservableCollection<Region> source,int startindex,int length)
        {
            var prefix = obj.Code.Substring(startindex, length);
            ObservableCollection<Region> result = new ObservableCollection<Region>();
            // The same start and length are applied to the parent's code and to each candidate's
            // code, so the comparison is a fixed-width prefix match.
            var datas=source.Where(x => prefix.Equals(x.Code.Substring(startindex, length)));
            foreach (var data in datas)
            {
                data.Parent = obj;
                result.Add(data);
            }
            return result;
        }
    }
}
